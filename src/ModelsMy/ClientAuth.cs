/*
 * Plain client record with the same fields as Client, passed to the Organizator window.
 */
namespace demo4_true.ModelsMy;

public class ClientAuth
{
    public int Id { get; set; }
    public string Password { get; set; } = null!;
    public int Role { get; set; }
    public string FIO { get; set; } = null!;
    public string PhotoPath { get; set; } = null!;
}
