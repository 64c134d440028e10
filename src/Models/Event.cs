/*
 * Entity row for an event: name, start timestamp, day count, city, photo path, and the Direction
 * it references through DirectionId.
 */
using System;

namespace demo4_true.Models;

public partial class Event
{
    public int Id { get; set; }

    public string Sobitie { get; set; } = null!;

    public DateTime Date { get; set; }

    public int Days { get; set; }

    public string City { get; set; } = null!;

    public string Photopath { get; set; } = null!;

    public int DirectionId { get; set; }

    public virtual Direction Direction { get; set; } = null!;
}
