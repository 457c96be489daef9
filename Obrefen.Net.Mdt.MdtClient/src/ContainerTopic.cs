/// <summary>
/// This namespace contains the Mdt Client library.
/// </summary>
namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This enum is a list of container content topic.
    /// </summary>
    public enum ContainerTopic
    {
        /// <summary>
        /// The none container topic.
        /// </summary>
        None,

        /// <summary>
        /// The engineering container topic.
        /// </summary>
        Engineering,

        /// <summary>
        /// The usage container topic.
        /// </summary>
        Usage,

        /// <summary>
        /// The state container topic.
        /// </summary>
        State,

        /// <summary>
        /// The event container topic.
        /// </summary>
        Event,

        /// <summary>
        /// The configuration container topic.
        /// </summary>
        Configuration,

        /// <summary>
        /// The capability container topic.
        /// </summary>
        Capability,

        /// <summary>
        /// The job container topic.
        /// </summary>
        Job,

        /// <summary>
        /// The log container topic.
        /// </summary>
        Log,

        /// <summary>
        /// The environment container topic.
        /// </summary>
        Environment,

        /// <summary>
        /// The user container topic.
        /// </summary>
        User,
        
        /// <summary>
        /// The application data container topic.
        /// </summary>
        ApplicationData,
    }
}
