/*
 * Supplies a form-check entry point that performs no checks: Check_Total ignores both the report
 * collection and the report it is given and returns an empty list of CheckError.
 */
using System.Collections.Generic;

using Models;
using Models.Collections;
using Models.CheckForm;

using Avalonia.Threading;
using Avalonia.Controls;
using Avalonia.Media;

using MessageBox.Avalonia.BaseWindows.Base;
using MessageBox.Avalonia.Models;
using MessageBox.Avalonia.Views;
using Client_App.Commands.AsyncCommands.Check;
using Client_App.Commands.AsyncCommands.Export;
using Client_App.ViewModels;
using Models.DTO;
using MessageBox.Avalonia.DTO;
using MessageBox.Avalonia;
using static MessageBox.Avalonia.Enums.ButtonEnums;
using MessageBox.Avalonia.Views.Abstractions;
using Models.DBRealization;

namespace Client_App.Commands.SyncCommands.CheckForm
{
    public class CheckF19
    {
        /// <summary>
        /// Each call builds a new list, so a caller may add errors to it without affecting other
        /// calls.
        /// </summary>
        public static List<CheckError> Check_Total(Reports reps, Report rep)
        {
            return new List<CheckError>();
        }
    }
}
