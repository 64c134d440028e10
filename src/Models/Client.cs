/*
 * Entity row for a client account: password, numeric role, full name, photo path.
 */
namespace demo4_true.Models;

public partial class Client
{
    public int Id { get; set; }

    public string Password { get; set; } = null!;

    public int Role { get; set; }

    public string Fio { get; set; } = null!;

    public string Photopath { get; set; } = null!;
}
