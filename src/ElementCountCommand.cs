/*
 * Defines a ribbon command whose CommandBase2 overrides supply the button text, tooltips, long
 * description, help link and icon from generated resources. Two nested helpers are included.
 * MoveState shifts one element by a vector and a paired element by the vector XyzNegation returns
 * for it. PredicateCache holds static predicate slots and two connection tests that use the shared
 * Instance.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Connections.BranchConnector;
using alleBex.Core.Revit.Connections.Connectors;
using alleBex.Core.Revit.Connections.GraphBuild;
using alleBex.Core.Revit.Electrical;
using alleBex.Core.Revit.ElectricalCircuit;
using alleBex.Core.Revit.External;
using alleBex.Core.Revit.Services;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Settings;
using alleBex.Forms;
using alleBex.Forms.Base;
using alleBex.Helpers;
using alleBex.Services.ErrorHandling;

namespace alleBex
{
	[Autodesk.Revit.Attributes.TransactionAttribute((Autodesk.Revit.Attributes.TransactionMode)1)]
	[Autodesk.Revit.Attributes.RegenerationAttribute((Autodesk.Revit.Attributes.RegenerationOption)0)]
	internal sealed class ElementCountCommand : CommandBase2
	{
		/// <summary>
		/// All three fields must be set before MoveElements runs. ElementToMove is moved first,
		/// then PairedElement.
		/// </summary>
		private sealed class MoveState
		{
			public Autodesk.Revit.DB.Element ElementToMove;

			public Autodesk.Revit.DB.XYZ Translation;

			public Autodesk.Revit.DB.Element PairedElement;

			public MoveState()
			{
			}

			internal void MoveElements()
			{
				ElementExtensions.MoveElement(ElementToMove, Translation);
				ElementExtensions.MoveElement(PairedElement, XyzNegation.Run(Translation));
			}
		}

		[System.Serializable]
		internal sealed class PredicateCache
		{
			public static readonly ElementCountCommand.PredicateCache Instance = PredicateCacheFactory.Run();

			public static System.Predicate<Autodesk.Revit.DB.Element> IsConnectedElement;

			public static System.Predicate<Autodesk.Revit.DB.Element> HasConnectors;

			public static System.Predicate<Autodesk.Revit.DB.Element> IsSelectableElement;

			public static System.Predicate<Autodesk.Revit.DB.Element> IsSelectableConnector;

			public static System.Predicate<Autodesk.Revit.DB.Element> IsConnectorElement;

			public PredicateCache()
			{
			}

			internal bool IsConnected(Autodesk.Revit.DB.Element element)
			{
				// ConnectionState is turned into 0 or 1 and compared with a code, so the result
				// depends on that coded value.
				return (ConnectionState.Invoke(element) ? 1 : 0) == StateCodes.Get(124320);
			}

			internal bool IsDisconnected(Autodesk.Revit.DB.Element element)
			{
				// Same test as IsConnected against a different code; whether the two methods give
				// opposite answers depends on those two codes.
				return (ConnectionState.Invoke(element) ? 1 : 0) == StateCodes.Get(124328);
			}
		}

		/// <summary>
		/// Static, so the help link is shared by every instance.
		/// </summary>
		private static string helpLinkUrl;
		protected override string ButtonText
		{
			get
			{
				return ElementCountButtonText.Run();
			}
		}

		public override string ToolTip
		{
			get
			{
				return ElementCountToolTip.Run();
			}
		}

		protected override string LongDescription
		{
			get
			{
				return ResourceStrings.GetString(153210);
			}
		}

		public override string ToolTipText
		{
			get
			{
				return ElementCountToolTipText.Run();
			}
		}

		internal static string HelpLinkUrl
		{
			get
			{
				return helpLinkUrl;
			}
			set
			{
				helpLinkUrl = value;
			}
		}

		public override System.IO.Stream IconResource
		{
			get
			{
				return ResourceLoader2.LoadStream(IconResourceNames.Run(), ResourceStrings.GetString(153243));
			}
		}

		public ElementCountCommand()
		{
		}
	}
}
