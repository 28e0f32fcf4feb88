using DataInterfaces.Resource;

namespace DataInterfaces
{
    /// <summary>
    /// Rozhraní, které implementuje logiku exportu
    /// </summary>
    public interface IAlsaTroAuthentication
    {
        /// <summary>
        /// Metoda pro inicializaci licenčního serveru
        /// Pokud bude potřeba inicializovat nějaké další proměnné v implementační části
        /// </summary>
        /// <param name="instance">jaká instance knihovny se používá</param>
        void Initialize(IResources instance);

        /// <summary>
        /// Metoda pro získání instance
        /// </summary>
        /// <returns>instance</returns>
        object createInstance(IResources instance);
    }
}
