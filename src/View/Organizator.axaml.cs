/*
 * Window that shows a client's full name and photo; a photo that fails to load from the base
 * directory is silently skipped.
 */
using System;
using System.IO;
using Avalonia.Controls;
using Avalonia.Media.Imaging;
using demo4_true.ModelsMy;

namespace demo4_true;

public partial class Organizator : Window
{
    public Organizator(ClientAuth client)
    {
        InitializeComponent();
        FIO.Text = client.FIO;
        try
        {
            Photo.Source = new Bitmap(Path.Combine(AppContext.BaseDirectory, client.PhotoPath));
        }
        catch
        {
        }
    }
}
