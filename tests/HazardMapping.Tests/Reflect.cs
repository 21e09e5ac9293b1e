using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The dialogs draw through Mono's libgdiplus, which crashes when test classes create forms on several threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LANNOLOR.HazardMapping.Tests
{
    /// <summary>
    /// Reaches the dialogs' private controls and handlers, as the form itself does.
    /// </summary>
    internal static class Reflect
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name, Type declaringType = null)
        {
            // declaringType is for private fields declared on a base class, which GetField on the
            // derived type does not return.
            return (T)(declaringType ?? target.GetType()).GetField(name, Flags).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, Flags).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the exception so that tests see the handler's own exception type.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Loads a table file that holds text into a new tabular dialog, as its Load button does.
        /// </summary>
        public static T Load<T>(string text) where T : Form, new()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            T dialog = new T();
            Call(dialog, "LoadTableData", file);
            // PopulateData runs after the load, to build the grid from the table just read.
            Call(dialog, "PopulateData");
            return dialog;
        }

        /// <summary>
        /// Raises the form's CellValidating handler for a cell edited to value; returns whether the edit was refused.
        /// </summary>
        public static bool Validate(Form form, string handler, int column, int row, string value)
        {
            // The event args constructor is not public, hence the non-public flags. Its arguments
            // are column, row and formatted value.
            DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(
                typeof(DataGridViewCellValidatingEventArgs), Flags, null, new object[] { column, row, value }, null);
            // The sender is null, because the handlers use only the event args.
            Call(form, handler, null, e);
            return e.Cancel;
        }
    }
}
