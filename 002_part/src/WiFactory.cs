namespace Dranenex.Anrufen.Engine
{
    /// <summary>
    /// The pools that the game spawns from.
    /// </summary>
    public static class WiFactory
    {
        /// <summary>
        /// The effect pool; GameApp.Create makes it, and it is null before.
        /// </summary>
        public static SpawnPool EffectPool = null;
    }
}
