/*
 * Headless UI test of the delete button: it seeds a SQLite file, starts App against it, answers
 * the confirmation window by button caption, and checks both the Forms list and the stored rows.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Client_App;
using Client_App.Commands.AsyncCommands;
using Models;
using Models.Collections;
using Models.DBRealization;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class DeleteFormTests
{
    static IClassicDesktopStyleApplicationLifetime Desktop =>
        (IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime;

    /// <summary>
    /// Runs queued UI work until the condition holds or 30 seconds pass, then fails if the
    /// condition still does not hold.
    /// </summary>
    static void Pump(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done() && watch.Elapsed.TotalSeconds < 30)
            Dispatcher.UIThread.RunJobs();
        Assert.True(done());
    }

    static void Press(Button button, string answer)
    {
        // Calls AsyncExecute rather than Execute to keep the task. The confirmation dialog appears
        // as the second desktop window.
        var command = ((BaseAsyncCommand)button.Command).AsyncExecute(button.CommandParameter);
        Pump(() => Desktop.Windows.Count == 2);
        var choice = Desktop.Windows[1].GetLogicalDescendants().OfType<Button>().Single(b => b.Content as string == answer);
        choice.Command.Execute(choice.CommandParameter);
        Pump(() => command.IsCompleted);
        // Rethrows any exception from the command.
        command.GetAwaiter().GetResult();
    }

    static string[] Stored()
    {
        // A fresh context reads what was saved to the file, not the app's tracked entities.
        using var db = new DBModel("Reports.db");
        return db.Set<Report>().Select(f => f.FormNum).OrderBy(f => f).ToArray();
    }

    static Reports Organization(params string[] forms) =>
        new() { Report_Collection = new(forms.Select(f => new Report { FormNum = f })) };

    [Fact]
    public void DeletesSelectedFormsOfChosenOrganizationOnlyOnYes()
    {
        // Each run gets its own temporary directory, so the relative Reports.db here is the same
        // file App opens.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        using (var db = new DBModel("Reports.db"))
        {
            db.Database.EnsureCreated();
            db.Reports.AddRange(Organization("1.1", "1.2", "1.9"), Organization("2.1"));
            db.SaveChanges();
        }
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions())
            .SetupWithLifetime(new ClassicDesktopStyleApplicationLifetime());
        var window = Desktop.MainWindow;
        var forms = window.FindControl<ListBox>("Forms");
        var button = window.GetLogicalDescendants().OfType<Button>().Single();

        // With nothing selected, even "Да" leaves all four forms stored.
        Press(button, "Да");
        Assert.Equal(4, Stored().Length);

        // Forms 1.1 and 1.2 of the first organization get selected; "Нет" then changes neither the
        // list nor the file.
        window.FindControl<ListBox>("Organizations").SelectedIndex = 0;
        forms.SelectedItems.Add(forms.Items[0]);
        forms.SelectedItems.Add(forms.Items[1]);
        Press(button, "Нет");
        Assert.Equal(3, forms.ItemCount);
        Assert.Equal(4, Stored().Length);

        // "Да" removes only the selected forms, leaving 1.9 and the other organization's 2.1.
        Press(button, "Да");
        Assert.Equal(new[] { "1.9" }, forms.Items.Cast<Report>().Select(f => f.FormNum));
        Assert.Equal(new[] { "1.9", "2.1" }, Stored());
    }
}
