using System;
using System.Reflection;
using TELTATRO.TaskSchedulerKit;

namespace Example
{
    /// <summary>
    /// Opens a TaskDialog ("task") or a TriggerDialog ("trigger"). Each trigger returned by OK is
    /// printed and opened again for editing, until the person cancels.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1 || (args[0] != "task" && args[0] != "trigger"))
            {
                Console.WriteLine("usage: Example.exe task|trigger");
                return 1;
            }

            StartableTrigger trigger = ShowDialog(args[0] == "task", null);
            while (trigger != null)
            {
                Console.WriteLine(trigger.GetType().Name + ":");
                foreach (PropertyInfo property in trigger.GetType().GetProperties())
                {
                    object value = property.GetValue(trigger);
                    if (value is int[] numbers)
                        value = string.Join(",", numbers);
                    Console.WriteLine("  " + property.Name + " = " + value);
                }

                trigger = ShowDialog(args[0] == "task", trigger);
            }

            Console.WriteLine("No trigger was returned.");
            return 0;
        }

        /// <summary>
        /// Opens the dialog with editTrigger (null for a new one) and gives back its Trigger.
        /// </summary>
        static StartableTrigger ShowDialog(bool task, StartableTrigger editTrigger)
        {
            if (task)
            {
                using (TaskDialog dialog = new TaskDialog { EditTrigger = editTrigger })
                {
                    dialog.ShowDialog();
                    return dialog.Trigger;
                }
            }

            using (TriggerDialog dialog = new TriggerDialog { EditTrigger = editTrigger })
            {
                dialog.ShowDialog();
                return dialog.Trigger;
            }
        }
    }
}
