/*
 * View model for the main window: it loads every Reports row with its Report_Collection once,
 * through the shared context, when constructed, and exposes the delete command.
 */
using Client_App.Commands.AsyncCommands.Delete;
using Microsoft.EntityFrameworkCore;
using Models.Collections;
using Models.DBRealization;
using System.Collections.Generic;
using System.Linq;

namespace Client_App.ViewModels
{
    public class MainWindowVM
    {
        public List<Reports> Organizations { get; } =
            StaticConfiguration.DBModel.Reports.Include(r => r.Report_Collection).ToList();

        public DeleteFormAsyncCommand DeleteForm { get; } = new();
    }
}
