namespace alleBex
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using alleBex.Core.Revit.UI;
    using alleBex.Core.Revit.UI.Forms;

    internal sealed partial class GridNavigatorSetup<T> where T : new()
    {
        private sealed partial class GridStateContext
        {
            /// <summary>
            /// Stores the grid's current layout in its active state and writes all states to disk.
            /// </summary>
            internal void ApplyState()
            {
                // Capture the grid's current layout into the active state first, because
                // SaveStates only writes what the in-memory states already hold.
                GridStateRepository.GetOrCreateState(Grid2, LayoutName);
                GridStateRepository.Instance.SaveStates();
            }

            /// <summary>
            /// Initializes the grid state tracking.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">An EventArgs that contains no event data.</param>
            internal void HandleSave(object sender, EventArgs e)
            {
                Initialize();
            }

            /// <summary>
            /// Event handler for the form closed event.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">The event data.</param>
            internal void HandleFormClosed(object sender, FormClosedEventArgs e)
            {
                // Closing the form persists the layout, so changes made while it was open survive
                // without an explicit save.
                ApplyState();
            }

            /// <summary>
            /// Initializes the grid state tracking once the host is shown and stops listening afterwards.
            /// </summary>
            /// <param name="sender">The source of the event.</param>
            /// <param name="e">An EventArgs that contains no event data.</param>
            internal void HandleHostShown(object sender, EventArgs e)
            {
                Initialize();
                // VisibleChanged fires on both show and hide, so unsubscribing here makes this
                // initialization run only on the first visibility change.
                Host.VisibleChanged -= HandleHostShown;
            }

            /// <summary>
            /// Offers to restore the saved layout when the grid is right-clicked.
            /// </summary>
            internal void HandleMouseDown(object sender, MouseEventArgs e)
            {
                GridHitInfo hitInfo = Grid2.CalcHitInfo(new Point(e.X, e.Y));

                // Restoring is offered only when a saved state exists, on a right-click over a row
                // area outside any column cell, and only after the user confirms.
                if (SavedState != null)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        if (hitInfo.HitTest == GridHitTest.Row)
                        {
                            if (hitInfo.Column == null)
                            {
                                if (MessageDialog.Confirm(SingletonHolder0912.Invoke(), MessageIcons.Value))
                                {
                                    SavedState.RestoreLayout(Grid2);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Shows the grid state dialog, saving the states on confirmation and restoring the layout otherwise.
            /// </summary>
            internal void ShowStateDialog()
            {
                // This also captures the grid's layout before the dialog opens, which is what a
                // cancelled dialog restores below.
                GridState currentState = GridStateRepository.GetOrCreateState(Grid2, LayoutName);

                GridStateDialog gridStateForm = new GridStateDialog(Grid2, LayoutName, SavedState, currentState);

                try
                {
                    Form form1 = Host.FindForm();
                    GridStateDialog variable = gridStateForm;

                    string caption;

                    if (form1 is null)
                    {
                        caption = null;
                    }
                    else
                    {
                        caption = form1.Text;
                    }

                    // A null caption concatenates as empty, and Trim drops the leftover padding
                    // when the grid is not on a form.
                    variable.Text = string.Concat(
                        caption,
                        ResourceStrings.Get(1836),
                        gridStateForm.Text).Trim();

                    Image buttonImage = GridNavigatorImages.Images[NavigatorButton.ImageIndex];

                    ControlBindings.ShowForm(
                        gridStateForm,
                        new MemoryStream(ImageConversion.ToByteArray(buttonImage)),
                        SingletonHolder11314.Invoke(),
                        true);

                    IWin32Window owner = form1;

                    // A grid that is not on a form still gets an owner window: the main window
                    // handle.
                    if (gridStateForm.ShowDialog(owner ?? ActiveDocumentContext.MainWindowHandle) == DialogResult.OK)
                    {
                        GridStateRepository.Instance.SaveStates();
                        return;
                    }

                    // Any result other than OK puts the grid back to the layout captured before
                    // the dialog opened.
                    currentState.RestoreLayout(Grid2);
                }
                finally
                {
                    // This runs on every path, including the early return after saving.
                    if (gridStateForm is not null)
                    {
                        gridStateForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the grid state when its navigator button is clicked.
        /// </summary>
        private sealed class NavigatorButtonHandler
        {
            public ButtonInfo Button;
            public GridStateContext Context;

            internal void HandleButtonClick(object sender, ButtonInfo e)
            {
                // The click handler receives clicks for any navigator button, so only this
                // instance's button applies the state.
                if (ReferenceEquals(e, Button))
                {
                    Context.ApplyState();
                }
            }
        }
    }
}
