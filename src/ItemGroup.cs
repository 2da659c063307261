/*
 * Wraps a Revit ParameterType in an immutable value type and supplies a fixed catalog of instances
 * built from numeric constants. Each PredefinedParameterTypeNNN property fetches an integer from
 * StateCodes.GetConstant on every read, casts it to ParameterType, and hands it to
 * ParameterTypeConverter.ToParameterSpec, which returns the ItemGroup. GroupA through GroupG skip
 * that path and return the zero-initialised struct. FromParameterType and ToParameterType convert
 * in both directions, and a value put in comes back unchanged. Equality, hashing and text all go
 * through the one wrapped ParameterType, while some Equals outcomes and the AreDifferent test come
 * from further StateCodes constants rather than literals.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// As a readonly struct, an ItemGroup is copied by value on assignment and its single field
    /// cannot change after construction. A value read from a predefined property can therefore be
    /// stored and passed around without any later call altering it.
    /// </summary>
    public readonly struct ItemGroup
    {
        /// <summary>
        /// This is the only state, and every member below derives its result from it. In a
        /// default-constructed ItemGroup, as returned by GroupA through GroupG, it holds the
        /// ParameterType whose underlying value is zero, because the runtime zeroes struct fields.
        /// </summary>
        private readonly ParameterType revitParameterType;

        /// <summary>
        /// Accepts any ParameterType, including values that match no named enum member, since
        /// nothing is checked. The same value is later returned unchanged by RevitParameterType and
        /// ToParameterType.
        /// </summary>
        public ItemGroup(ParameterType parameterType)
        {
            revitParameterType = parameterType;
        }

        public ParameterType RevitParameterType => revitParameterType;

        /// <summary>
        /// Factory form of the constructor. FromParameterType(p) followed by ToParameterType gives
        /// back p, so callers can move between the Revit enum and this wrapper without losing
        /// information.
        /// </summary>
        public static ItemGroup FromParameterType(ParameterType parameterType)
        {
            return new ItemGroup(parameterType);
        }

        /// <summary>
        /// Static counterpart of FromParameterType that reads the field through RevitParameterType.
        /// The argument arrives as a copy of the caller's struct.
        /// </summary>
        public static ParameterType ToParameterType(ItemGroup value)
        {
            return value.RevitParameterType;
        }

        /// <summary>
        /// Each property in this run is expression-bodied, so every read re-runs GetConstant and
        /// the converter and nothing is cached. The int from GetConstant is cast to ParameterType
        /// without a range check, since a C# enum cast accepts any value. The ItemGroup returned is
        /// whatever ToParameterSpec produces for that input. The constant keys rise by four per
        /// property: 001 uses 86832, 002 uses 86836, and 134 uses 86832 + 133 × 4 = 87364.
        /// </summary>
        public static ItemGroup PredefinedParameterType001 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86832));

        /// <summary>
        /// Two reads of the same property give equal ItemGroups only if GetConstant and
        /// ToParameterSpec return matching results each time. Equality is judged purely on the
        /// wrapped ParameterType, never on which property produced the value.
        /// </summary>
        public static ItemGroup PredefinedParameterType002 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86836));

        public static ItemGroup PredefinedParameterType003 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86840));

        public static ItemGroup PredefinedParameterType004 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86844));

        public static ItemGroup PredefinedParameterType005 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86848));

        public static ItemGroup PredefinedParameterType006 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86852));

        public static ItemGroup PredefinedParameterType007 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86856));

        public static ItemGroup PredefinedParameterType008 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86860));

        public static ItemGroup PredefinedParameterType009 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86864));

        public static ItemGroup PredefinedParameterType010 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86868));

        public static ItemGroup PredefinedParameterType011 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86872));

        public static ItemGroup PredefinedParameterType012 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86876));

        public static ItemGroup PredefinedParameterType013 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86880));

        public static ItemGroup PredefinedParameterType014 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86884));

        public static ItemGroup PredefinedParameterType015 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86888));

        public static ItemGroup PredefinedParameterType016 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86892));

        public static ItemGroup PredefinedParameterType017 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86896));

        public static ItemGroup PredefinedParameterType018 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86900));

        public static ItemGroup PredefinedParameterType019 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86904));

        public static ItemGroup PredefinedParameterType020 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86908));

        public static ItemGroup PredefinedParameterType021 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86912));

        public static ItemGroup PredefinedParameterType022 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86916));

        public static ItemGroup PredefinedParameterType023 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86920));

        public static ItemGroup PredefinedParameterType024 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86924));

        public static ItemGroup PredefinedParameterType025 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86928));

        public static ItemGroup PredefinedParameterType026 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86932));

        public static ItemGroup PredefinedParameterType027 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86936));

        public static ItemGroup PredefinedParameterType028 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86940));

        public static ItemGroup PredefinedParameterType029 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86944));

        public static ItemGroup PredefinedParameterType030 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86948));

        public static ItemGroup PredefinedParameterType031 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86952));

        public static ItemGroup PredefinedParameterType032 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86956));

        public static ItemGroup PredefinedParameterType033 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86960));

        public static ItemGroup PredefinedParameterType034 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86964));

        public static ItemGroup PredefinedParameterType035 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86968));

        public static ItemGroup PredefinedParameterType036 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86972));

        public static ItemGroup PredefinedParameterType037 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86976));

        public static ItemGroup PredefinedParameterType038 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86980));

        public static ItemGroup PredefinedParameterType039 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86984));

        public static ItemGroup PredefinedParameterType040 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86988));

        public static ItemGroup PredefinedParameterType041 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86992));

        public static ItemGroup PredefinedParameterType042 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(86996));

        public static ItemGroup PredefinedParameterType043 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87000));

        public static ItemGroup PredefinedParameterType044 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87004));

        public static ItemGroup PredefinedParameterType045 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87008));

        public static ItemGroup PredefinedParameterType046 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87012));

        public static ItemGroup PredefinedParameterType047 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87016));

        public static ItemGroup PredefinedParameterType048 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87020));

        public static ItemGroup PredefinedParameterType049 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87024));

        public static ItemGroup PredefinedParameterType050 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87028));

        public static ItemGroup PredefinedParameterType051 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87032));

        public static ItemGroup PredefinedParameterType052 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87036));

        public static ItemGroup PredefinedParameterType053 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87040));

        public static ItemGroup PredefinedParameterType054 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87044));

        public static ItemGroup PredefinedParameterType055 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87048));

        public static ItemGroup PredefinedParameterType056 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87052));

        public static ItemGroup PredefinedParameterType057 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87056));

        public static ItemGroup PredefinedParameterType058 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87060));

        public static ItemGroup PredefinedParameterType059 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87064));

        public static ItemGroup PredefinedParameterType060 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87068));

        public static ItemGroup PredefinedParameterType061 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87072));

        public static ItemGroup PredefinedParameterType062 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87076));

        public static ItemGroup PredefinedParameterType063 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87080));

        public static ItemGroup PredefinedParameterType064 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87084));

        public static ItemGroup PredefinedParameterType065 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87088));

        public static ItemGroup PredefinedParameterType066 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87092));

        public static ItemGroup PredefinedParameterType067 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87096));

        public static ItemGroup PredefinedParameterType068 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87100));

        public static ItemGroup PredefinedParameterType069 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87104));

        public static ItemGroup PredefinedParameterType070 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87108));

        public static ItemGroup PredefinedParameterType071 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87112));

        public static ItemGroup PredefinedParameterType072 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87116));

        public static ItemGroup PredefinedParameterType073 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87120));

        public static ItemGroup PredefinedParameterType074 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87124));

        public static ItemGroup PredefinedParameterType075 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87128));

        public static ItemGroup PredefinedParameterType076 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87132));

        public static ItemGroup PredefinedParameterType077 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87136));

        public static ItemGroup PredefinedParameterType078 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87140));

        public static ItemGroup PredefinedParameterType079 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87144));

        public static ItemGroup PredefinedParameterType080 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87148));

        public static ItemGroup PredefinedParameterType081 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87152));

        public static ItemGroup PredefinedParameterType082 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87156));

        public static ItemGroup PredefinedParameterType083 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87160));

        public static ItemGroup PredefinedParameterType084 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87164));

        public static ItemGroup PredefinedParameterType085 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87168));

        public static ItemGroup PredefinedParameterType086 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87172));

        public static ItemGroup PredefinedParameterType087 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87176));

        public static ItemGroup PredefinedParameterType088 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87180));

        public static ItemGroup PredefinedParameterType089 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87184));

        public static ItemGroup PredefinedParameterType090 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87188));

        public static ItemGroup PredefinedParameterType091 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87192));

        public static ItemGroup PredefinedParameterType092 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87196));

        public static ItemGroup PredefinedParameterType093 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87200));

        public static ItemGroup PredefinedParameterType094 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87204));

        public static ItemGroup PredefinedParameterType095 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87208));

        public static ItemGroup PredefinedParameterType096 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87212));

        public static ItemGroup PredefinedParameterType097 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87216));

        public static ItemGroup PredefinedParameterType098 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87220));

        public static ItemGroup PredefinedParameterType099 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87224));

        public static ItemGroup PredefinedParameterType100 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87228));

        public static ItemGroup PredefinedParameterType101 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87232));

        public static ItemGroup PredefinedParameterType102 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87236));

        public static ItemGroup PredefinedParameterType103 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87240));

        public static ItemGroup PredefinedParameterType104 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87244));

        public static ItemGroup PredefinedParameterType105 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87248));

        public static ItemGroup PredefinedParameterType106 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87252));

        public static ItemGroup PredefinedParameterType107 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87256));

        public static ItemGroup PredefinedParameterType108 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87260));

        public static ItemGroup PredefinedParameterType109 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87264));

        public static ItemGroup PredefinedParameterType110 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87268));

        public static ItemGroup PredefinedParameterType111 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87272));

        public static ItemGroup PredefinedParameterType112 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87276));

        public static ItemGroup PredefinedParameterType113 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87280));

        public static ItemGroup PredefinedParameterType114 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87284));

        public static ItemGroup PredefinedParameterType115 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87288));

        public static ItemGroup PredefinedParameterType116 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87292));

        public static ItemGroup PredefinedParameterType117 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87296));

        public static ItemGroup PredefinedParameterType118 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87300));

        public static ItemGroup PredefinedParameterType119 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87304));

        public static ItemGroup PredefinedParameterType120 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87308));

        public static ItemGroup PredefinedParameterType121 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87312));

        public static ItemGroup PredefinedParameterType122 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87316));

        public static ItemGroup PredefinedParameterType123 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87320));

        public static ItemGroup PredefinedParameterType124 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87324));

        public static ItemGroup PredefinedParameterType125 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87328));

        public static ItemGroup PredefinedParameterType126 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87332));

        public static ItemGroup PredefinedParameterType127 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87336));

        public static ItemGroup PredefinedParameterType128 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87340));

        public static ItemGroup PredefinedParameterType129 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87344));

        public static ItemGroup PredefinedParameterType130 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87348));

        public static ItemGroup PredefinedParameterType131 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87352));

        public static ItemGroup PredefinedParameterType132 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87356));

        public static ItemGroup PredefinedParameterType133 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87360));

        /// <summary>
        /// This is the last of the 134 predefined entries. The keys that follow in the same
        /// step-of-four sequence, 87368, 87372 and 87376, are read by Equals and AreDifferent
        /// instead of by a property.
        /// </summary>
        public static ItemGroup PredefinedParameterType134 => ParameterTypeConverter.ToParameterSpec((ParameterType)StateCodes.GetConstant(87364));

        // The first commit hides the item groups of UnitTypeMap's default table; each yields the
        // default value.
        public static ItemGroup GroupA => default(ItemGroup);

        /// <summary>
        /// Like GroupA, this returns the zero-initialised struct, so GroupA through GroupG all wrap
        /// the same ParameterType. They compare equal to one another through the ItemGroup branch
        /// of Equals, share one hash code, and print the same text.
        /// </summary>
        public static ItemGroup GroupB => default(ItemGroup);

        public static ItemGroup GroupC => default(ItemGroup);

        public static ItemGroup GroupD => default(ItemGroup);

        public static ItemGroup GroupE => default(ItemGroup);

        public static ItemGroup GroupF => default(ItemGroup);

        public static ItemGroup GroupG => default(ItemGroup);

        /// <summary>
        /// Delegates to Enum.ToString on the wrapped value. That gives the member name when the
        /// value matches a named member, and the number in decimal otherwise. An ItemGroup wrapping
        /// a value cast from an out-of-range integer therefore prints as digits.
        /// </summary>
        public override string ToString()
        {
            return RevitParameterType.ToString();
        }

        /// <summary>
        /// The checks run in a fixed order: first a bare ParameterType equal to the wrapped one,
        /// then another ItemGroup, then a fallback for everything else. The fallback includes null,
        /// because neither pattern matches a null reference. A ParameterType argument that differs
        /// from the wrapped one is not an ItemGroup either, so it skips the second test and gets
        /// the fallback result.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A boxed ParameterType is accepted alongside an ItemGroup, so
            // item.Equals((object)item.RevitParameterType) lands in this branch. Its answer comes
            // from GetConstant(87372): any nonzero value gives true and zero gives false.
            if (obj is ParameterType parameterType && parameterType == RevitParameterType)
            {
                return (StateCodes.GetConstant(87372) != 0);
            }
            if (obj is ItemGroup other)
            {
                // Compares wrapped enum values directly, which matches GetHashCode, so two
                // ItemGroups equal here also hash alike. For example, two ItemGroups built from
                // the same ParameterType p both reach this line and return true, while ones built
                // from different values return false.
                return other.RevitParameterType == RevitParameterType;
            }
            // Reached for null, for objects of other types, and for a ParameterType unequal to the
            // wrapped one. Every such input gets GetConstant(87368) != 0, so they share one answer
            // only as long as that call keeps returning the same number.
            return (StateCodes.GetConstant(87368) != 0);
        }

        /// <summary>
        /// Uses only the wrapped value, the same value the ItemGroup branch of Equals compares.
        /// Instances equal by that branch, such as GroupA and GroupB, therefore produce the same
        /// hash and fall into the same bucket in dictionaries and hash sets.
        /// </summary>
        public override int GetHashCode()
        {
            return RevitParameterType.GetHashCode();
        }

        /// <summary>
        /// Passing right to Equals(object) boxes it. A boxed ItemGroup does not match the
        /// ParameterType pattern, so control goes straight to the ItemGroup branch. The result is
        /// simply whether both operands wrap the same ParameterType, and no StateCodes constant is
        /// involved.
        /// </summary>
        public static bool AreEqual(ItemGroup left, ItemGroup right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// This method does not go through this type's Equals or AreEqual. Its outcome depends on
        /// ComparerHelper.AreEqual together with the StateCodes value read on the next line.
        /// </summary>
        public static bool AreDifferent(ItemGroup left, ItemGroup right)
        {
            // The bool from ComparerHelper.AreEqual becomes 1 for true or 0 for false, and the
            // method returns whether that number equals GetConstant(87376). For example, if
            // ComparerHelper.AreEqual returns false, the left side is 0, so the method returns
            // true only when the constant is 0. If it returns true, the constant must be 1 for a
            // true result.
            return (ComparerHelper.AreEqual(left, right) ? 1 : 0) == StateCodes.GetConstant(87376);
        }
    }
}
