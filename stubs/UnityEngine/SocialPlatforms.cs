// Stand-in for the Unity engine's social platform API; home_UI_Manager only names the namespace.
namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}
