using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// Puts the commands' buttons on the ribbon: each button is made from its command's button
    /// data (class, text, tooltip, icon) and then set as its command decides.
    /// </summary>
    internal static class RibbonBuilder
    {
        internal static RibbonPanel CreatePanel(UIControlledApplication application, string tabName, string panelName)
        {
            return application.CreateRibbonPanel(tabName, panelName);
        }

        /// <summary>
        /// Adds one large button for the command, with the given small image.
        /// </summary>
        internal static PushButton AddPushButton<T>(RibbonPanel panel, bool addSeparator, bool hideText, Stream image) where T : CommandBase2, new()
        {
            if (addSeparator)
            {
                panel.AddSeparator();
            }
            var command = new T();
            var button = (PushButton)panel.AddItem(command.CreateButtonData(image));
            Configure(command, button, hideText);
            return button;
        }

        /// <summary>
        /// Adds the two commands' buttons stacked one over the other.
        /// </summary>
        internal static RibbonItem[] AddPushButtons<T1, T2>(RibbonPanel panel, bool addSeparator, bool hideText) where T1 : CommandBase2, new() where T2 : CommandBase2, new()
        {
            return AddStackedItems(panel, new CommandBase2[] { new T1() }, new CommandBase2[] { new T2() }, null, addSeparator, hideText);
        }

        /// <summary>
        /// Adds the three commands' buttons stacked one over the other.
        /// </summary>
        internal static RibbonItem[] AddPushButtons<T1, T2, T3>(RibbonPanel panel, bool addSeparator, bool hideText) where T1 : CommandBase2, new() where T2 : CommandBase2, new() where T3 : CommandBase2, new()
        {
            return AddStackedItems(panel, new CommandBase2[] { new T1() }, new CommandBase2[] { new T2() }, new CommandBase2[] { new T3() }, addSeparator, hideText);
        }

        /// <summary>
        /// Adds two or three stacked items: a group of one command is a button, a larger group a
        /// split button of its commands, which shows the last one used when
        /// <paramref name="synchronizeWithCurrentItem"/> is set.
        /// </summary>
        internal static RibbonItem[] AddStackedItems(RibbonPanel panel, CommandBase2[] first, CommandBase2[] second, CommandBase2[] third, bool synchronizeWithCurrentItem)
        {
            return AddStackedItems(panel, first, second, third, false, false, synchronizeWithCurrentItem);
        }

        private static RibbonItem[] AddStackedItems(RibbonPanel panel, CommandBase2[] first, CommandBase2[] second, CommandBase2[] third, bool addSeparator, bool hideText, bool synchronizeWithCurrentItem = false)
        {
            if (addSeparator)
            {
                panel.AddSeparator();
            }
            CommandBase2[][] groups = third == null ? new[] { first, second } : new[] { first, second, third };
            RibbonItemData[] data = groups.Select(group => CreateItemData(group)).ToArray();
            IList<RibbonItem> items = third == null ? panel.AddStackedItems(data[0], data[1]) : panel.AddStackedItems(data[0], data[1], data[2]);
            for (int index = 0; index < groups.Length; index++)
            {
                if (items[index] is SplitButton splitButton)
                {
                    FillSplitButton(splitButton, groups[index], synchronizeWithCurrentItem);
                }
                else
                {
                    Configure(groups[index][0], items[index], hideText);
                }
            }
            return items.ToArray();
        }

        /// <summary>
        /// Adds a split button holding the commands' buttons; answers the split button and its
        /// buttons.
        /// </summary>
        internal static Tuple<SplitButton, PushButton[]> AddSplitButton(RibbonPanel panel, string name, bool synchronizeWithCurrentItem, CommandBase2[] commands)
        {
            var splitButton = (SplitButton)panel.AddItem(new SplitButtonData(name, name));
            PushButton[] buttons = FillSplitButton(splitButton, commands, synchronizeWithCurrentItem);
            return Tuple.Create(splitButton, buttons);
        }

        /// <summary>
        /// Shows the item as an icon alone, without its text.
        /// </summary>
        internal static void ConfigureItem(RibbonItem item)
        {
            if (item is RibbonButton button)
            {
                button.ToWindowsButton().ShowText = false;
            }
        }

        /// <summary>
        /// Sets the command's icon as the large image and the given stream, or the icon, as the
        /// small one.
        /// </summary>
        internal static void SetImages(ButtonData data, Stream largeImage, Stream image)
        {
            try
            {
                if (largeImage != null)
                {
                    data.LargeImage = ToImage(largeImage);
                }
                if (image != null)
                {
                    data.Image = ToImage(image);
                }
            }
            catch (Exception e) when (e is FileNotFoundException || e is TypeLoadException)
            {
                // A host without WPF's imaging shows the buttons without icons.
            }
        }

        private static object ToImage(Stream stream)
        {
            return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }

        private static RibbonItemData CreateItemData(CommandBase2[] group)
        {
            if (group.Length == 1)
            {
                return group[0].CreateButtonData();
            }
            return new SplitButtonData(group[0].ClassName + nameof(SplitButton), group[0].Text);
        }

        private static PushButton[] FillSplitButton(SplitButton splitButton, CommandBase2[] commands, bool synchronizeWithCurrentItem)
        {
            splitButton.IsSynchronizedWithCurrentItem = synchronizeWithCurrentItem;
            return commands.Select(command =>
            {
                PushButton button = splitButton.AddPushButton(command.CreateButtonData());
                Configure(command, button, false);
                return button;
            }).ToArray();
        }

        private static void Configure(CommandBase2 command, RibbonItem item, bool hideText)
        {
            command.ConfigureButton(item);
            if (hideText)
            {
                ConfigureItem(item);
            }
        }
    }
}
