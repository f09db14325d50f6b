// Stand-in for Unity's UI and event system types, and for the namespaces that src/ only names in
// using lines.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;

        /// <summary>Kept in 0..1, as Unity does.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = value < 0 ? 0 : value > 1 ? 1 : value; }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public class PointerEventData
    {
    }

    public class EventSystem
    {
        static readonly EventSystem instance = new EventSystem();

        /// <summary>There is always one event system.</summary>
        public static EventSystem current { get { return instance; } }

        /// <summary>The button that was pressed last; the host sets it when it routes a press.</summary>
        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}
