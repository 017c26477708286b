/*
 * Asks the user to confirm deleting a report and, on "Да", removes the Report items passed as the
 * command parameter from the Report_Collection of the first selected Reports in the main window,
 * then saves the database context. The dialog is built and awaited on the UI thread, and removal
 * and saving happen only after the yes answer.
 */
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;
using Client_App.ViewModels;
using Client_App.Views;
using Microsoft.EntityFrameworkCore;
using Models;
using Models.Collections;
using Models.DBRealization;
using Models.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Client_App.Commands.AsyncCommands.Delete
{
    public class DeleteFormAsyncCommand : BaseAsyncCommand
    {
        public override async Task AsyncExecute(object parameter)
        {
            // The custom dialog returns the clicked button's name, so confirmation is a string
            // match on "Да"; any other result skips both removal and saving.
            if (await Dispatcher.UIThread.InvokeAsync(() =>
            {
                var msgBox = new MsBox.Avalonia.Dto.MessageBoxCustomParams
                {
                    ButtonDefinitions = 
                        new[]{
                            new MsBox.Avalonia.Models.ButtonDefinition { Name = "Да", IsDefault=true },
                            new MsBox.Avalonia.Models.ButtonDefinition { Name = "Нет", IsCancel=true },
                    },
                    ContentTitle = "Уведомление",
                    ContentHeader = "Уведомление",
                    ContentMessage = "Вы действительно хотите удалить отчет?",
                    MinWidth = 400,
              
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };
                return MsBox.Avalonia.MessageBoxManager.GetMessageBoxCustom(msgBox).ShowWindowDialogAsync(Desktop.MainWindow);
            }) == "Да")
            {
                var form = Desktop.MainWindow as MainWindow;

                if (form.SelectedReports.Any())
                {
                    // Snapshot of the selection taken before removal and assigned back afterwards,
                    // so the property receives a new collection holding the same items.
                    var selectionCopy = new ObservableCollectionWithItemPropertyChanged<IKey>(form.SelectedReports);

                    var rep = form.SelectedReports.First() as Reports;

                    // A parameter that is not enumerable removes nothing, though the save below
                    // still runs.
                    if (parameter is IEnumerable en)
                        foreach (Report p in en)
                        {
                            rep.Report_Collection.Remove(p);

                        }
                    
                    form.SelectedReports = selectionCopy;
                }

                await StaticConfiguration.DBModel.SaveChangesAsync();
            }
        }
    }
}
