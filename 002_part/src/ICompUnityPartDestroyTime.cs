namespace Dranenex.Anrufen.UnityPart
{
    /// <summary>
    /// When a pooled effect returns to the pool.
    /// </summary>
    public interface ICompUnityPartDestroyTime : IComBase
    {
        void SetDestoryTime(float nTime);

        float GetDestoryTime();
    }
}
