/*
 * Maps a Revit parameter Definition to a StorageType through the ItemGroup that GetParameterGroup
 * returns for it. GetStorageType works out that group once and then tests it against four
 * hand-built lists in a fixed order. The first list that Sequences.IsAnyOf reports as holding the
 * group picks the result, and a group in none of the lists gets a fallback value. Array lengths,
 * slot indices and returned values all come from StateCodes.GetConstant keys rather than literals,
 * so a change to that table changes this mapping with no edit here. The method keeps no state
 * between calls.
 */
using Autodesk.Revit.DB;

using alleBex;

namespace alleBex
{
  internal static partial class ConnectorFilters
  {
    /// <summary>
    /// Extension method, so callers write definition.GetStorageType(). The branch taken depends
    /// only on the ItemGroup derived from the definition, so two definitions with the same group
    /// reach the same return statement. Lookup is first-match: the three short lists are tried
    /// before the long one, and the final return covers every group that no list names.
    /// </summary>
    public static StorageType GetStorageType(
      this Definition definition)
    {
      // The group is worked out once and reused by all four tests below, so GetParameterGroup runs
      // a single time per call. dg1 to dg4 are copies of this value, one handed to each test.
      ItemGroup definitionGroup = GetParameterGroup(definition);
      ItemGroup dg1 = definitionGroup;
      // First list: PredefinedParameterType086, 124 and 127. Both the array length and each slot
      // index come from StateCodes keys. Adding a group here therefore means adding a slot key and
      // making sure the length key covers it. An index past the array's end would throw
      // IndexOutOfRangeException at this point on every call, before any test runs.
      ItemGroup[] elementsList1 = ItemGroupArrayFactory.CreateArray(StateCodes.GetConstant(84244));
      elementsList1[StateCodes.GetConstant(84248)] = ItemGroup.PredefinedParameterType086;
      elementsList1[StateCodes.GetConstant(84252)] = ItemGroup.PredefinedParameterType124;
      elementsList1[StateCodes.GetConstant(84256)] = ItemGroup.PredefinedParameterType127;
      // A match returns at once, so these three groups never reach the later lists. The order of
      // the blocks matters only if a group is put into more than one list, in which case the
      // earliest list wins.
      if (Sequences.IsAnyOf(dg1, elementsList1))
        return (StorageType) StateCodes.GetConstant(84260);
      ItemGroup dg2 = definitionGroup;
      // Second list: PredefinedParameterType071, 088 and 134. None of these is in the first list,
      // so swapping the order of these two blocks would change no current result.
      ItemGroup[] elementsList2 = ItemGroupArrayFactory.CreateArray(StateCodes.GetConstant(84264));
      elementsList2[StateCodes.GetConstant(84268)] = ItemGroup.PredefinedParameterType071;
      elementsList2[StateCodes.GetConstant(84272)] = ItemGroup.PredefinedParameterType088;
      elementsList2[StateCodes.GetConstant(84276)] = ItemGroup.PredefinedParameterType134;
      // Example: a definition whose group is PredefinedParameterType088 fails the first test and
      // matches here. It returns the constant for key 84280 without reaching the third or fourth
      // list.
      if (Sequences.IsAnyOf(dg2, elementsList2))
        return (StorageType) StateCodes.GetConstant(84280);
      ItemGroup dg3 = definitionGroup;
      // Third list: PredefinedParameterType070, 078 and 083, again sharing no member with the two
      // lists before it.
      ItemGroup[] elementsList3 = ItemGroupArrayFactory.CreateArray(StateCodes.GetConstant(84284));
      elementsList3[StateCodes.GetConstant(84288)] = ItemGroup.PredefinedParameterType070;
      elementsList3[StateCodes.GetConstant(84292)] = ItemGroup.PredefinedParameterType078;
      elementsList3[StateCodes.GetConstant(84296)] = ItemGroup.PredefinedParameterType083;
      // Same early-return rule as above. A group that gets past this point is known to be in none
      // of the nine groups named so far.
      if (Sequences.IsAnyOf(dg3, elementsList3))
        return (StorageType) StateCodes.GetConstant(84300);
      ItemGroup dg4 = definitionGroup;
      // Fourth list: 124 groups, covering PredefinedParameterType001 through 133 except 070, 071,
      // 072, 078, 083, 086, 088, 124 and 127. Every gap but 072 is a group already claimed by an
      // earlier list, so no group is listed twice. Keep it that way when adding members: an entry
      // here for a group an earlier list holds could never be reached. Slot keys run from 84308 to
      // 84800 in steps of four, one per entry, after the length key 84304.
      ItemGroup[] elementsList4 = ItemGroupArrayFactory.CreateArray(StateCodes.GetConstant(84304));
      elementsList4[StateCodes.GetConstant(84308)] = ItemGroup.PredefinedParameterType001;
      elementsList4[StateCodes.GetConstant(84312)] = ItemGroup.PredefinedParameterType002;
      elementsList4[StateCodes.GetConstant(84316)] = ItemGroup.PredefinedParameterType003;
      elementsList4[StateCodes.GetConstant(84320)] = ItemGroup.PredefinedParameterType004;
      elementsList4[StateCodes.GetConstant(84324)] = ItemGroup.PredefinedParameterType005;
      elementsList4[StateCodes.GetConstant(84328)] = ItemGroup.PredefinedParameterType006;
      elementsList4[StateCodes.GetConstant(84332)] = ItemGroup.PredefinedParameterType007;
      elementsList4[StateCodes.GetConstant(84336)] = ItemGroup.PredefinedParameterType008;
      elementsList4[StateCodes.GetConstant(84340)] = ItemGroup.PredefinedParameterType009;
      elementsList4[StateCodes.GetConstant(84344)] = ItemGroup.PredefinedParameterType010;
      elementsList4[StateCodes.GetConstant(84348)] = ItemGroup.PredefinedParameterType011;
      elementsList4[StateCodes.GetConstant(84352)] = ItemGroup.PredefinedParameterType012;
      elementsList4[StateCodes.GetConstant(84356)] = ItemGroup.PredefinedParameterType013;
      elementsList4[StateCodes.GetConstant(84360)] = ItemGroup.PredefinedParameterType014;
      elementsList4[StateCodes.GetConstant(84364)] = ItemGroup.PredefinedParameterType015;
      elementsList4[StateCodes.GetConstant(84368)] = ItemGroup.PredefinedParameterType016;
      elementsList4[StateCodes.GetConstant(84372)] = ItemGroup.PredefinedParameterType017;
      elementsList4[StateCodes.GetConstant(84376)] = ItemGroup.PredefinedParameterType018;
      elementsList4[StateCodes.GetConstant(84380)] = ItemGroup.PredefinedParameterType019;
      elementsList4[StateCodes.GetConstant(84384)] = ItemGroup.PredefinedParameterType020;
      elementsList4[StateCodes.GetConstant(84388)] = ItemGroup.PredefinedParameterType021;
      elementsList4[StateCodes.GetConstant(84392)] = ItemGroup.PredefinedParameterType022;
      elementsList4[StateCodes.GetConstant(84396)] = ItemGroup.PredefinedParameterType023;
      elementsList4[StateCodes.GetConstant(84400)] = ItemGroup.PredefinedParameterType024;
      elementsList4[StateCodes.GetConstant(84404)] = ItemGroup.PredefinedParameterType025;
      elementsList4[StateCodes.GetConstant(84408)] = ItemGroup.PredefinedParameterType026;
      elementsList4[StateCodes.GetConstant(84412)] = ItemGroup.PredefinedParameterType027;
      elementsList4[StateCodes.GetConstant(84416)] = ItemGroup.PredefinedParameterType028;
      elementsList4[StateCodes.GetConstant(84420)] = ItemGroup.PredefinedParameterType029;
      elementsList4[StateCodes.GetConstant(84424)] = ItemGroup.PredefinedParameterType030;
      elementsList4[StateCodes.GetConstant(84428)] = ItemGroup.PredefinedParameterType031;
      elementsList4[StateCodes.GetConstant(84432)] = ItemGroup.PredefinedParameterType032;
      elementsList4[StateCodes.GetConstant(84436)] = ItemGroup.PredefinedParameterType033;
      elementsList4[StateCodes.GetConstant(84440)] = ItemGroup.PredefinedParameterType034;
      elementsList4[StateCodes.GetConstant(84444)] = ItemGroup.PredefinedParameterType035;
      elementsList4[StateCodes.GetConstant(84448)] = ItemGroup.PredefinedParameterType036;
      elementsList4[StateCodes.GetConstant(84452)] = ItemGroup.PredefinedParameterType037;
      elementsList4[StateCodes.GetConstant(84456)] = ItemGroup.PredefinedParameterType038;
      elementsList4[StateCodes.GetConstant(84460)] = ItemGroup.PredefinedParameterType039;
      elementsList4[StateCodes.GetConstant(84464)] = ItemGroup.PredefinedParameterType040;
      elementsList4[StateCodes.GetConstant(84468)] = ItemGroup.PredefinedParameterType041;
      elementsList4[StateCodes.GetConstant(84472)] = ItemGroup.PredefinedParameterType042;
      elementsList4[StateCodes.GetConstant(84476)] = ItemGroup.PredefinedParameterType043;
      elementsList4[StateCodes.GetConstant(84480)] = ItemGroup.PredefinedParameterType044;
      elementsList4[StateCodes.GetConstant(84484)] = ItemGroup.PredefinedParameterType045;
      elementsList4[StateCodes.GetConstant(84488)] = ItemGroup.PredefinedParameterType046;
      elementsList4[StateCodes.GetConstant(84492)] = ItemGroup.PredefinedParameterType047;
      elementsList4[StateCodes.GetConstant(84496)] = ItemGroup.PredefinedParameterType048;
      elementsList4[StateCodes.GetConstant(84500)] = ItemGroup.PredefinedParameterType049;
      elementsList4[StateCodes.GetConstant(84504)] = ItemGroup.PredefinedParameterType050;
      elementsList4[StateCodes.GetConstant(84508)] = ItemGroup.PredefinedParameterType051;
      elementsList4[StateCodes.GetConstant(84512)] = ItemGroup.PredefinedParameterType052;
      elementsList4[StateCodes.GetConstant(84516)] = ItemGroup.PredefinedParameterType053;
      elementsList4[StateCodes.GetConstant(84520)] = ItemGroup.PredefinedParameterType054;
      elementsList4[StateCodes.GetConstant(84524)] = ItemGroup.PredefinedParameterType055;
      elementsList4[StateCodes.GetConstant(84528)] = ItemGroup.PredefinedParameterType056;
      elementsList4[StateCodes.GetConstant(84532)] = ItemGroup.PredefinedParameterType057;
      elementsList4[StateCodes.GetConstant(84536)] = ItemGroup.PredefinedParameterType058;
      elementsList4[StateCodes.GetConstant(84540)] = ItemGroup.PredefinedParameterType059;
      elementsList4[StateCodes.GetConstant(84544)] = ItemGroup.PredefinedParameterType060;
      elementsList4[StateCodes.GetConstant(84548)] = ItemGroup.PredefinedParameterType061;
      elementsList4[StateCodes.GetConstant(84552)] = ItemGroup.PredefinedParameterType062;
      elementsList4[StateCodes.GetConstant(84556)] = ItemGroup.PredefinedParameterType063;
      elementsList4[StateCodes.GetConstant(84560)] = ItemGroup.PredefinedParameterType064;
      elementsList4[StateCodes.GetConstant(84564)] = ItemGroup.PredefinedParameterType065;
      elementsList4[StateCodes.GetConstant(84568)] = ItemGroup.PredefinedParameterType066;
      elementsList4[StateCodes.GetConstant(84572)] = ItemGroup.PredefinedParameterType067;
      elementsList4[StateCodes.GetConstant(84576)] = ItemGroup.PredefinedParameterType068;
      elementsList4[StateCodes.GetConstant(84580)] = ItemGroup.PredefinedParameterType069;
      elementsList4[StateCodes.GetConstant(84584)] = ItemGroup.PredefinedParameterType073;
      elementsList4[StateCodes.GetConstant(84588)] = ItemGroup.PredefinedParameterType074;
      elementsList4[StateCodes.GetConstant(84592)] = ItemGroup.PredefinedParameterType075;
      elementsList4[StateCodes.GetConstant(84596)] = ItemGroup.PredefinedParameterType076;
      elementsList4[StateCodes.GetConstant(84600)] = ItemGroup.PredefinedParameterType077;
      elementsList4[StateCodes.GetConstant(84604)] = ItemGroup.PredefinedParameterType079;
      elementsList4[StateCodes.GetConstant(84608)] = ItemGroup.PredefinedParameterType080;
      elementsList4[StateCodes.GetConstant(84612)] = ItemGroup.PredefinedParameterType081;
      elementsList4[StateCodes.GetConstant(84616)] = ItemGroup.PredefinedParameterType082;
      elementsList4[StateCodes.GetConstant(84620)] = ItemGroup.PredefinedParameterType084;
      elementsList4[StateCodes.GetConstant(84624)] = ItemGroup.PredefinedParameterType085;
      elementsList4[StateCodes.GetConstant(84628)] = ItemGroup.PredefinedParameterType087;
      elementsList4[StateCodes.GetConstant(84632)] = ItemGroup.PredefinedParameterType089;
      elementsList4[StateCodes.GetConstant(84636)] = ItemGroup.PredefinedParameterType090;
      elementsList4[StateCodes.GetConstant(84640)] = ItemGroup.PredefinedParameterType091;
      elementsList4[StateCodes.GetConstant(84644)] = ItemGroup.PredefinedParameterType092;
      elementsList4[StateCodes.GetConstant(84648)] = ItemGroup.PredefinedParameterType093;
      elementsList4[StateCodes.GetConstant(84652)] = ItemGroup.PredefinedParameterType094;
      elementsList4[StateCodes.GetConstant(84656)] = ItemGroup.PredefinedParameterType095;
      elementsList4[StateCodes.GetConstant(84660)] = ItemGroup.PredefinedParameterType096;
      elementsList4[StateCodes.GetConstant(84664)] = ItemGroup.PredefinedParameterType097;
      elementsList4[StateCodes.GetConstant(84668)] = ItemGroup.PredefinedParameterType098;
      elementsList4[StateCodes.GetConstant(84672)] = ItemGroup.PredefinedParameterType099;
      elementsList4[StateCodes.GetConstant(84676)] = ItemGroup.PredefinedParameterType100;
      elementsList4[StateCodes.GetConstant(84680)] = ItemGroup.PredefinedParameterType101;
      elementsList4[StateCodes.GetConstant(84684)] = ItemGroup.PredefinedParameterType102;
      elementsList4[StateCodes.GetConstant(84688)] = ItemGroup.PredefinedParameterType103;
      elementsList4[StateCodes.GetConstant(84692)] = ItemGroup.PredefinedParameterType104;
      elementsList4[StateCodes.GetConstant(84696)] = ItemGroup.PredefinedParameterType105;
      elementsList4[StateCodes.GetConstant(84700)] = ItemGroup.PredefinedParameterType106;
      elementsList4[StateCodes.GetConstant(84704)] = ItemGroup.PredefinedParameterType107;
      elementsList4[StateCodes.GetConstant(84708)] = ItemGroup.PredefinedParameterType108;
      elementsList4[StateCodes.GetConstant(84712)] = ItemGroup.PredefinedParameterType109;
      elementsList4[StateCodes.GetConstant(84716)] = ItemGroup.PredefinedParameterType110;
      elementsList4[StateCodes.GetConstant(84720)] = ItemGroup.PredefinedParameterType111;
      elementsList4[StateCodes.GetConstant(84724)] = ItemGroup.PredefinedParameterType112;
      elementsList4[StateCodes.GetConstant(84728)] = ItemGroup.PredefinedParameterType113;
      elementsList4[StateCodes.GetConstant(84732)] = ItemGroup.PredefinedParameterType114;
      elementsList4[StateCodes.GetConstant(84736)] = ItemGroup.PredefinedParameterType115;
      elementsList4[StateCodes.GetConstant(84740)] = ItemGroup.PredefinedParameterType116;
      elementsList4[StateCodes.GetConstant(84744)] = ItemGroup.PredefinedParameterType117;
      elementsList4[StateCodes.GetConstant(84748)] = ItemGroup.PredefinedParameterType118;
      elementsList4[StateCodes.GetConstant(84752)] = ItemGroup.PredefinedParameterType119;
      elementsList4[StateCodes.GetConstant(84756)] = ItemGroup.PredefinedParameterType120;
      elementsList4[StateCodes.GetConstant(84760)] = ItemGroup.PredefinedParameterType121;
      elementsList4[StateCodes.GetConstant(84764)] = ItemGroup.PredefinedParameterType122;
      elementsList4[StateCodes.GetConstant(84768)] = ItemGroup.PredefinedParameterType123;
      elementsList4[StateCodes.GetConstant(84772)] = ItemGroup.PredefinedParameterType125;
      elementsList4[StateCodes.GetConstant(84776)] = ItemGroup.PredefinedParameterType126;
      elementsList4[StateCodes.GetConstant(84780)] = ItemGroup.PredefinedParameterType128;
      elementsList4[StateCodes.GetConstant(84784)] = ItemGroup.PredefinedParameterType129;
      elementsList4[StateCodes.GetConstant(84788)] = ItemGroup.PredefinedParameterType130;
      elementsList4[StateCodes.GetConstant(84792)] = ItemGroup.PredefinedParameterType131;
      elementsList4[StateCodes.GetConstant(84796)] = ItemGroup.PredefinedParameterType132;
      elementsList4[StateCodes.GetConstant(84800)] = ItemGroup.PredefinedParameterType133;
      // Only groups outside the first three lists get this far, so this one test decides between
      // the constant for key 84804 and the fallback.
      if (Sequences.IsAnyOf(dg4, elementsList4))
        return (StorageType) StateCodes.GetConstant(84804);
      // Fallback for every group that no list names. Example: PredefinedParameterType072 sits
      // between 069 and 073 but is left out of all four lists. It fails each IsAnyOf check and
      // returns the constant for key 84808, as would any other ItemGroup value not listed above.
      return (StorageType) StateCodes.GetConstant(84808);
    }
  }
}
