/*
 * Wraps one target object and reaches its members only by name. Each accessor and method gets a
 * member name from a numeric id through ResourceStrings.GetString. It sizes and fills an argument
 * array from ids passed to StateCodes.GetConstant, then hands both to a static Invoke helper. The
 * private helpers GetMember, SetMember, SetMemberComplex and CallMember hold this plumbing, and
 * the public members differ mostly in the ids they pass. The Label setter can replace the target,
 * when the copy-back flags of its call are set afterward.
 */
using System.Collections.Generic;
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace alleBex
{
    using System.Collections;

    internal sealed class LateBoundObject
    {
        /// <summary>
        /// The wrapped object, set from the constructor argument after InstanceHolder065.Invoke;
        /// the Label setter is the only other place that reassigns it.
        /// </summary>
        private object target;

        internal LateBoundObject(object instance)
        {
            this.target = InstanceHolder065.Invoke(instance);
        }

        public object Value { get { return this.target; } }

        /// <summary>
        /// Both operands are typed object, so this compares references, and an equal but distinct
        /// instance does not count as nothing.
        /// </summary>
        public bool IsNothing
            => this.target == ObjectHolder.ObjectValue;

        /// <summary>
        /// Reads one member of the target and converts the result with Tuner.Invoke; Columns does
        /// the same with another name id.
        /// </summary>
        public int Rows => Tuner.Invoke(GetMember(this.target, 343841, 89972));

        public int Columns => Tuner.Invoke(GetMember(this.target, 343854, 89976));

        /// <summary>
        /// Getter and setter share name id 4343, so both address one member; the setter puts value
        /// into the argument slot chosen by its index id.
        /// </summary>
        public object Cell
        {
            get => GetMember(this.target, 4343, 89980);
            set => SetMember(this.target, 4343, 89984, 89988, value);
        }
        public string Text {
            get => SharedHolder0043.Invoke(GetMember(this.target, 343861, 89992));
            set => SetMember(this.target, 343861, 89996, 90000, value);
        }

        public string Label {
            get {
                // Reads a member of a member of the target and tests it with NodeTraverser.Invoke;
                // if the test fails, the getter returns an empty string and skips the indexed read
                // below.
                object first = GetMember(GetMember(this.target, 343884, 90004), 343905, 90008);
                if (!NodeTraverser.Invoke(first, StateCodes.GetConstant(90012), StateCodes.GetConstant(90016) != 0))
                    return "";
                string memberName = ResourceStrings.GetString(343884);
                // Unlike GetMember, this call fills one argument slot with a constant, so the
                // member is read with an argument before its own member is read and converted to
                // string.
                object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(90020));
                arguments[StateCodes.GetConstant(90024)] = StateCodes.GetConstant(90028);
                object item = StaticHolder0247.Invoke(this.target, null, memberName, arguments, null, null, FlagArrayHolder.Flags);
                return SharedHolder0043.Invoke(GetMember(item, 343916, 90032));
            }
            set {
                // Read before the loop, and used only by the conditional call further down.
                object owner = InstanceHolder065.Invoke(GetMember(this.target, 343931, 90036));
                IEnumerator enumerator = null;
                try {
                    // Enumerates the target and, for each entry, reads one member and calls a
                    // member on that result through CallMember.
                    enumerator = BurrowHolder.GetEnumeratorObject(EnumerableCast.CastToEnumerable(this.target));
                    while (EnumeratorHelper.MoveNextObject(enumerator)) {
                        object entry = InstanceHolder065.Invoke(FallbackRegistry.CurrentObject(enumerator));
                        CallMember(GetMember(entry, 343884, 90040), 5107, 90044, 90048);
                    }
                } finally {
                    // Runs in finally, so the enumerator is disposed even when a call for one
                    // entry throws.
                    if (DisposableCast.AsDisposable(enumerator) != null)
                        DisposeHelper.DisposeObject(DisposableCast.AsDisposable(enumerator));
                }
                // The call below runs only when comparing value with an empty string returns
                // nonzero.
                if (SingletonHolder0844.Invoke(value, "", StateCodes.GetConstant(90052) != 0) != 0) {
                    object entries = GetMember(owner, 343884, 90056);
                    string memberName = ResourceStrings.GetString(343944);
                    object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(90060));
                    arguments[StateCodes.GetConstant(90064)] = this.target;
                    arguments[StateCodes.GetConstant(90068)] = value;
                    // One flag per argument slot goes into StateHolder002.Invoke; afterward each
                    // set flag makes the code read its slot back.
                    bool[] copyBack = BoolArrays.NewBoolArray(StateCodes.GetConstant(90072));
                    copyBack[StateCodes.GetConstant(90076)] = StateCodes.GetConstant(90080) != 0;
                    copyBack[StateCodes.GetConstant(90084)] = StateCodes.GetConstant(90088) != 0;
                    StateHolder002.Invoke(entries, null, memberName, arguments, null, null, copyBack, StateCodes.GetConstant(90092) != 0);
                    // When this flag is set, the target is replaced by the argument read back, so
                    // later accessors act on the new object.
                    if (copyBack[StateCodes.GetConstant(90096)])
                        this.target = InstanceHolder065.Invoke(arguments[StateCodes.GetConstant(90100)]);
                    // The read-back value is converted to string, but value is the setter's own
                    // parameter, so the caller never sees it.
                    if (copyBack[StateCodes.GetConstant(90104)])
                        value = StringCaster.CastToString(StaticHolder1012.Invoke(InstanceHolder065.Invoke(arguments[StateCodes.GetConstant(90108)]), AssemblyLookup.Invoke(StringHandle.GetTypeHandle())));
                }
            }
        }

        /// <summary>
        /// Each argument is applied only when non-null, and name and the two targets only when
        /// their casts succeed. The index must also pass KernelLens.Invoke and is converted by
        /// InstanceHolder07710.Invoke. All writes go to one sub-member of the target, in the order
        /// name, index, flag, first target, second target.
        /// </summary>
        public void Attach(
            object name = null,
            object index = null,
            object firstTarget = null,
            object secondTarget = null,
            object flag = null
            ) {
            if (name != null && ObjectAsStringCaster.AsString(name) != null)
                SetMemberComplex(GetMember(this.target, 344009, 90292), 97519, 90296, 90300, name, 90304, 90308);
            if (index != null && KernelLens.Invoke(InstanceHolder065.Invoke(index)))
                SetMemberComplex(GetMember(this.target, 344009, 90312), 287319, 90316, 90320, InstanceHolder07710.Invoke(InstanceHolder065.Invoke(index)), 90324, 90328);
            if (flag != null)
                SetMemberComplex(GetMember(this.target, 344009, 90332), 343998, 90336, 90340, flag, 90344, 90348);
            if (firstTarget != null && TargetCaster.AsTarget(firstTarget) != null)
                SetMemberComplex(GetMember(this.target, 344009, 90352), 344018, 90356, 90360, firstTarget, 90364, 90368);
            if (secondTarget != null && TargetCaster.AsTarget(secondTarget) != null)
                SetMemberComplex(GetMember(this.target, 344009, 90372), 344027, 90376, 90380, secondTarget, 90384, 90388);
        }

        public void Configure(ElementCodes.ReadMode mode = default(ElementCodes.ReadMode),
            ElementCodes.ResultCode code = default(ElementCodes.ResultCode),
            object first = null,
            object second = null, object firstTarget = null,
            object secondTarget = null, object flag = null) {
            // A zero enum counts as not given, so a mode or code of zero is never written.
            if (mode != 0)
                SetMember(this.target, 344040, 90392, 90396, mode);

            if (code != 0)
                SetMember(this.target, 344079, 90400, 90404, code);

            if (first != null && ObjectAsStringCaster.AsString(first) != null)
                SetMember(this.target, 344114, 90408, 90412, first);

            if (second != null && ObjectAsStringCaster.AsString(second) != null)
                SetMember(this.target, 344125, 90416, 90420, second);

            // Only flag is written to a sub-member; the other values are set on the target itself.
            if (flag != null)
                SetMemberComplex(GetMember(this.target, 344150, 90424), 343998, 90428, 90432, flag, 90436, 90440);

            if (firstTarget != null && TargetCaster.AsTarget(firstTarget) != null)
                SetMember(this.target, 344167, 90444, 90448, firstTarget);

            if (secondTarget != null && TargetCaster.AsTarget(secondTarget) != null)
                SetMember(this.target, 344184, 90452, 90456, secondTarget);
        }

        public void Refresh()
        {
            CallMember(this.target, 344205, 90460, 90464);
        }

        public void Activate()
        {
            CallMember(this.target, 344232, 90468, 90472);
        }

        public bool HasSameSize(LateBoundObject other)
        {
            // The non-short-circuit & reads both Columns and Rows even when the columns differ;
            // other must not be null.
            return this.Columns == other.Columns & this.Rows == other.Rows;
        }

        /// <summary>
        /// The argument array's size comes from the id, and the member's result is returned
        /// unchanged.
        /// </summary>
        private static object GetMember(object instance, int nameId, int argumentCountId)
            => StaticHolder0247.Invoke(instance, null, ResourceStrings.GetString(nameId), ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(argumentCountId)), null, null, FlagArrayHolder.Flags);

        private static void SetMember(object instance, int nameId, int argumentCountId, int indexId, object value)
        {
            string memberName = ResourceStrings.GetString(nameId);
            object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(argumentCountId));
            arguments[StateCodes.GetConstant(indexId)] = value;
            // Unlike SetMemberComplex, this goes through InstanceHolder0976 and passes
            // ParameterTypesHolder.ParameterTypes.
            InstanceHolder0976.Invoke(instance, null, memberName, arguments, null, ParameterTypesHolder.ParameterTypes);
        }

        private static void SetMemberComplex(object instance, int nameId, int argumentCountId, int indexId, object value, int optimisticId, int valueBaseId)
        {
            string memberName = ResourceStrings.GetString(nameId);
            object[] arguments = ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(argumentCountId));
            arguments[StateCodes.GetConstant(indexId)] = value;
            // Each of the two trailing ids becomes a boolean by comparing its constant with zero.
            InstanceHolder10113.Invoke(instance, null, memberName, arguments, null, null, StateCodes.GetConstant(optimisticId) != 0, StateCodes.GetConstant(valueBaseId) != 0);
        }

        /// <summary>
        /// Passes no copy-back flags and discards any result; the last id becomes the final
        /// boolean.
        /// </summary>
        private static void CallMember(object instance, int nameId, int argumentCountId, int ignoreReturnId)
            => StateHolder002.Invoke(instance, null, ResourceStrings.GetString(nameId), ObjectArrayFactory.CreateObjectArray(StateCodes.GetConstant(argumentCountId)), null, null, null, StateCodes.GetConstant(ignoreReturnId) != 0);
    }
}
