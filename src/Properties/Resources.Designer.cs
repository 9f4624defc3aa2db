namespace CPKAudioMixer.Properties {
    /// <summary>
    /// Strongly typed access to Resources.resx; CLanguage reads each language's strings through
    /// this ResourceManager.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager(
                        "CPKAudioMixer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
