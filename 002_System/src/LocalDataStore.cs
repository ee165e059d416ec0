namespace System {
    /// <summary>
    /// The domain's thread-local data store, as the engine hands it back from
    /// PAL.Threading_Thread_GetDomainLocalStore.
    /// </summary>
    internal sealed class LocalDataStore {
    }
}
