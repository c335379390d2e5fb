using UnityEngine.UI;

namespace link_connect
{
    /// <summary>
    /// The direction slider that slider_reference sets up; it adds nothing to Slider.
    /// </summary>
    public class CustomSlider : Slider
    {
    }
}
