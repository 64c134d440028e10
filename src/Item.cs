/*
 * Holds an item's id, text and a password whose setter validates each value before storing it.
 */
using System;

namespace demo4_true;

public class Item
{
    public int Id { get; set; }

    private string _Password { get; set; } 
    public string Password
    {
        get
        {
            return _Password;
        }
        set
        {
            // Validation runs first, so a value shorter than three characters throws
            // ArgumentException and _Password keeps its previous value.
            validatePassword(value);
            _Password = value; 
        }
    }


    public string Text { get; set; } 

    void validatePassword(string password)
    {
       if (password.Length < 3)
       {
           throw new ArgumentException("Password length > 7 symbols", nameof(password));
       }
    }
    
}
