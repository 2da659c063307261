/*
 * Edits copies of the user's shortcuts in a grid, with browse buttons for the icon and file paths
 * and a drawn icon preview for each row. The Load handler binds the copied array and wires the
 * drawing and value-change events. Icons load lazily into the shared ImageCache, keyed by row. The
 * change handler empties a row's cache entry when its icon path changes, and Dispose releases
 * whatever images remain. Closing without OK asks for confirmation when the rows differ from the
 * saved settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Shortcuts.Forms
{
	internal sealed partial class UserShortcutsSettingsDialog : ValidatableForm
	{
		#region Constructor

		public UserShortcutsSettingsDialog( UserShortcut[] shortcuts )
		{
			InitializeComponent();
			// A copy of each row, so grid edits never reach the caller's array or its shortcuts.
			Shortcuts = shortcuts.Select( s => new UserShortcut { Order = s.Order, DisplayName = s.DisplayName, IconPath = s.IconPath, FilePath = s.FilePath } ).ToArray();
			Validator.RegisterGridView<UserShortcut>( UserShortcutsGridView, MessageIcons.Value );
		}

		#endregion

		#region Methods

		public UserShortcut[] Shortcuts { get; }

		/// <summary>
		/// Compares the serialized text of the saved settings with the edited copies, so a value
		/// that is edited and then restored counts as no change.
		/// </summary>
		public bool HasChanges => SerializationHelper.Serialize<UserShortcut[]>( UserShortcutsSettings.Default.Shortcuts ) != SerializationHelper.Serialize<UserShortcut[]>( Shortcuts );

		#region Events

		private void UserShortcutsSettingsDialog_Load( object? sender, System.EventArgs e )
		{
			UserShortcutsGridControl.DataSource = Shortcuts;
			GridBuilderFactory.Create<UserShortcut>( UserShortcutsGridView )
				.AddColumn( UserShortcutsOrderColumn, s => s.Order )
				.AddColumn( UserShortcutsDisplayNameColumn, s => s.DisplayName )
				.AddColumn( UserShortcutsIconPathColumn, s => s.IconPath )
				.AddColumn( UserShortcutsFilePathColumn, s => s.FilePath )
				.FinalizeConfiguration();

			UserShortcutsGridView.OptionsSelection.EnableAppearanceFocusedCell = true;
			UserShortcutsGridView.OptionsSelection.EnableAppearanceFocusedRow = true;

			UserShortcutsGridView.CustomDrawCell += UserShortcutsGridView_CustomDrawCell;
			UserShortcutsGridView.CellValueChanged += UserShortcutsGridView_CellValueChanged;
		}

		/// <summary>
		/// Loads each icon file once and caches it by row. A blank or missing path, or a failed
		/// load, returns null without caching, so the file is checked again on every draw.
		/// </summary>
		private Image? GetImage( UserShortcut shortcut )
		{
			if ( ImageCache.TryGetValue( shortcut, out var image ) )
			{
				return image;
			}
			var path = shortcut.IconPath;
			if ( string.IsNullOrWhiteSpace( path ) || !File.Exists( path ) )
			{
				return null;
			}
			var loaded = RetryHelper.TryWithRetry( () => Image.FromFile( path ), out Image result );
			if ( loaded )
			{
				ImageCache[ shortcut ] = result;
				return result;
			}
			return null;
		}

		private void UserShortcutsGridView_CellValueChanged( object? sender, CellValueChangedEventArgs e )
		{
			if ( e.Column == UserShortcutsIconPathColumn )
			{
				var shortcut = UserShortcutsGridView.GetRow( e.RowHandle ) as UserShortcut;
				if ( !( shortcut is null ) )
				{
					// The old image is disposed here because, once it leaves the cache, the form's
					// Dispose no longer reaches it; RefreshRow then redraws so GetImage loads the
					// new path.
					if ( ImageCache.TryGetValue( shortcut, out var cached ) )
					{
						cached?.Dispose();
					}
					ImageCache.Remove( shortcut );
					UserShortcutsGridView.RefreshRow( e.RowHandle );
				}
			}
		}

		protected override void OnClosing( CancelEventArgs e )
		{
			base.OnClosing( e );
			// Cancels only when nothing else has already cancelled, the result is not OK, edits
			// exist and the user declines; with no changes the prompt is skipped.
			e.Cancel = e.Cancel || DialogResult is not DialogResult.OK && HasChanges && !MessageDialog.Confirm( null, MessageIcons.Value );
		}

		private void UserShortcutsGridView_CustomDrawCell( object? sender, RowCellCustomDrawEventArgs e )
		{
			// Default drawing runs first so the icon is painted over the cell's normal content.
			e.DefaultDraw();
			if ( e.Column == UserShortcutsIconColumn )
			{
				var shortcut = UserShortcutsGridView.GetRow( e.RowHandle ) as UserShortcut;
				if ( !( shortcut is null ) )
				{
					var image = GetImage( shortcut );
					if ( image is not null )
					{
						var rect = e.Bounds;
						// The icon is drawn as a square at the cell's top-left corner, sized to
						// the shorter side: a 60×20 cell gives a 20×20 image.
						var size = Math.Min( rect.Width, rect.Height );
						rect.Width = size;
						rect.Height = size;
						e.Graphics.DrawImage( image, rect );
					}
				}
			}
		}

		private void UserShortcutsPathEditor_ButtonPressed( object? sender, ButtonPressedEventArgs e )
		{
			// Both path columns share this editor, so the focused column decides the filter.
			var filter = UserShortcutsGridView.FocusedColumn == UserShortcutsIconPathColumn
				? "Icon Files|*.ico|All Files|*.*"
				: "All Files|*.*";
			using var dialog = ControlBindings.ConfigureFileDialog( new XtraOpenFileDialog(), null, filter );

			if ( dialog.ShowDialog() is DialogResult.OK )
			{
				UserShortcutsGridView.SetFocusedValue( dialog.FileName );
				UserShortcutsGridView.PostEditor();
				UserShortcutsGridView.RefreshData();
			}
		}

		#endregion

		#endregion
	}
}
