/*
 * Entity row for a direction: numeric id and display name.
 */
namespace demo4_true.Models;

public partial class Direction
{
    public int Id { get; set; }

    public string Name { get; set; } = null!;
}
