/*
 * Headless Avalonia UI tests that open MainWindow against the demo4 database and check its event
 * list, filters and sign-in flow. Helpers read the EventListBox items as MainWindow.EventPresenter
 * objects, set ComboBox selections directly, and raise Click on buttons found by their text. The
 * expected names and credentials assume specific seeded rows, so the tests depend on that database
 * content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using demo4_true.Models;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(demo4_true.Tests.TestAppBuilder))]

namespace demo4_true.Tests;

public class TestAppBuilder
{
    /// <summary>
    /// Headless windowing with real Skia drawing instead of the headless drawing stub.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseSkia()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });
}

public class MainWindowTests
{
    private static MainWindow Open()
    {
        var window = new MainWindow();
        window.Show();
        return window;
    }

    private static List<MainWindow.EventPresenter> Listed(MainWindow window) =>
        window.FindControl<ListBox>("EventListBox")!.Items.Cast<MainWindow.EventPresenter>().ToList();

    private static string[] Names(MainWindow window) =>
        Listed(window).Select(e => e.Sobitie).Order().ToArray();

    /// <summary>
    /// Picks the DatesList entry whose Date equals day; First throws if that day is not in the
    /// list.
    /// </summary>
    private static void ChooseDate(MainWindow window, DateTime day) =>
        window.FindControl<ComboBox>("DateComboBox")!.SelectedItem = window.DatesList.First(d => d.Date == day);

    /// <summary>
    /// Raises ClickEvent directly on the first logical descendant button whose content is exactly
    /// this string, with no pointer input.
    /// </summary>
    private static void Click(ILogical parent, string content) =>
        parent.GetLogicalDescendants().OfType<Button>().First(b => (string?)b.Content == content)
            .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));

    [AvaloniaFact]
    public void ListsEverySeededEventWithItsPhoto()
    {
        using var context = new Demo4Context();
        var window = Open();
        // Both sides are sorted, so the window's display order does not matter, only the set of
        // names including duplicates.
        Assert.Equal(context.Events.Select(e => e.Sobitie).Order().ToArray(), Names(window));
        Assert.All(Listed(window), e => Assert.NotNull(e.Image));
    }

    [AvaloniaFact]
    public void ChoosingADateListsOnlyThatDaysEvents()
    {
        var window = Open();
        ChooseDate(window, new DateTime(2026, 3, 10));
        Assert.Equal(new[] { "Hackathon", "Robotics forum" }, Names(window));
    }

    [AvaloniaFact]
    public void ChoosingADirectionListsOnlyItsEventsAndADateNarrowsThem()
    {
        var window = Open();
        window.FindControl<ComboBox>("DirectionComboBox")!.SelectedItem = "IT";
        Assert.Equal(new[] { "Code review day", "Hackathon" }, Names(window));
        ChooseDate(window, new DateTime(2026, 3, 10));
        Assert.Equal(new[] { "Hackathon" }, Names(window));
    }

    private static IReadOnlyList<Window> SignIn(Auth auth, string id, string password)
    {
        auth.FindControl<TextBox>("Id")!.Text = id;
        auth.FindControl<TextBox>("Password")!.Text = password;
        Click(auth, "Авторизация");
        // OwnedWindows is read after the click, so an empty list means no window has been opened
        // so far.
        return auth.OwnedWindows;
    }

    [AvaloniaFact]
    public void AuthChecksTheClientAndOpensOrganizatorForRoleOne()
    {
        var window = Open();
        Click(window, "Auth");
        var auth = Assert.IsType<Auth>(Assert.Single(window.OwnedWindows));
        var console = new StringWriter();
        // Redirects Console so the message printed by each sign-in attempt can be compared in
        // order below.
        Console.SetOut(console);

        Assert.Empty(SignIn(auth, "1", "wrong password"));
        Assert.Empty(SignIn(auth, "1", MainWindow.ClientAuthList.First(c => c.Id == 1).Password));
        Assert.Empty(SignIn(auth, "one", "org1"));
        // Client 3 is accepted and prints success, yet no window opens for it.
        Assert.Empty(SignIn(auth, "3", "user3"));
        var organizator = Assert.IsType<Organizator>(Assert.Single(SignIn(auth, "2", "org2")));

        Assert.Equal(new[] { "wrong", "wrong", "Invalid ID format", "success", "success" },
            console.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        Assert.Equal("Petrova Anna Sergeevna", organizator.FindControl<TextBlock>("FIO")!.Text);
        Assert.NotNull(organizator.FindControl<Image>("Photo")!.Source);
    }
}
