namespace alleBex {
    internal sealed class ConfigurableTransformer : ParameterGroup {
        public ConfigurableTransformer(bool modeEnabled, bool flagEnabled) : base() {
            ModeSetter.Set(this, modeEnabled);
            FlagSetter.Set(this, flagEnabled);
        }
        
        /// <summary>
        /// Chains to the two-argument constructor, so mode and flag are set before the option.
        /// </summary>
        public ConfigurableTransformer(bool modeEnabled, bool flagEnabled, bool optionEnabled) : 
                this(modeEnabled, flagEnabled) {
            OptionSetter.Set(this, optionEnabled);
        }
        
        /// <summary>
        /// Sets none of the three values, leaving them as the base constructor leaves them.
        /// </summary>
        public ConfigurableTransformer() : base() {
        }
        
        /// <summary>
        /// Hands the input straight to StringProcessor.Process; this method reads none of the
        /// values set in the constructors.
        /// </summary>
        protected override string Transform(string input) {
            return StringProcessor.Process(input);
        }
    }
}
