/*
 * Declares a generic yes-or-no check of a new task against existing tasks.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace alleBex
{
    internal delegate bool TaskAdmissionCheck<TTask>(TTask[] existingTasks, TTask newTask);
}
