/*
 * Carries one settings object, created with the session and never replaced.
 */
namespace Obsalin
{
    public class AppSession
    {
        public AppSettings Cfg { get; } = new AppSettings();
    }
}
