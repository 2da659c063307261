/*
 * Serializable settings for one strut tier: strut size, content position relative to the bearer,
 * and strut type.
 */
using System;
using alleBex.Core;
using alleBex.Core.Revit;

namespace alleBex.Core.Revit.HangerPlacement
{
	[Serializable]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class StrutTierData
	{

        /// <summary>
        /// The default size is read from StateCodes by integer key and cast to the enum.
        /// </summary>
        public TrapezeHangerStrutSize StrutSize { get; set; } = (TrapezeHangerStrutSize)StateCodes.GetInt32(39372);
        public ContentToBearer ContentPosition { get; set; }
		public StrutType StrutType { get; set; }
	}

}
