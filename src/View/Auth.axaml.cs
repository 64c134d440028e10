/*
 * Login window that parses the typed id and finds that record in MainWindow.ClientAuthList. It
 * then checks the typed password against the record's stored BCrypt hash and opens the Organizator
 * dialog for role 1.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using demo4_true.ModelsMy;
using Microsoft.EntityFrameworkCore;

using System.Linq;

namespace demo4_true;

public partial class Auth : Window
{
    public Auth()
    {
        InitializeComponent();
    }

    private void AuthButton_OnClick(object? sender, RoutedEventArgs e)
    {

        
        // An empty or non-numeric id makes TryParse fail, so no lookup is done.
        if (int.TryParse(Id?.Text, out int parsedId))
        {
            var authenticatedUser = MainWindow.ClientAuthList?.FirstOrDefault(it => it.Id == parsedId);

            // An unknown id fails before Verify runs, and a missing password box is checked as an
            // empty string.
            if (authenticatedUser != null && BCrypt.Net.BCrypt.Verify(Password?.Text ?? "", authenticatedUser.Password))
            {
                Console.WriteLine("success");
                // Only role 1 opens a further window; any other role just logs success.
                if (authenticatedUser.Role == 1)
                {
                    var organizatorWindow = new Organizator(authenticatedUser);
                    // Passing this as owner makes the dialog modal over the login window.
                    organizatorWindow.ShowDialog(this);
                }
                
            }
            else
            {
                Console.WriteLine("wrong");
            }
        }
        else
        {
            Console.WriteLine("Invalid ID format");
        }
    }
}
