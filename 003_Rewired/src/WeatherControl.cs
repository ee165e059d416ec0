/*
 * A Unity MonoBehaviour that holds, as public fields, the sprites and renderers for a background,
 * a switch, a light and a label, which Unity serializes so they can be assigned in the Inspector.
 * None of its methods contains a statement, so calling any of them reads and changes none of these
 * fields.
 */
using UnityEngine;

public class WeatherControl : MonoBehaviour
{
    public void ApplyBackgroundTheme()
    {
    }

    internal void RefreshLabelText()
    {
    }

    internal void UpdateLightSprite()
    {
    }

    internal void ResetSwitchPosition()
    {
    }

    internal void ShowLightOff()
    {
    }

    public void ToggleLight()
    {
    }

    internal void HideLabel()
    {
    }

    internal void ShowLabel()
    {
    }

    internal void SetDarkMode()
    {
    }

    internal void SetLightMode()
    {
    }

    internal void SwapSwitchSprite()
    {
    }

    internal void ResetLightState()
    {
    }

    public void PlayLightOnEffect()
    {
    }

    public void EnableSwitch()
    {
    }

    internal void DisableSwitch()
    {
    }

    internal void UpdateLabelColor()
    {
    }

    public void CycleBackground()
    {
    }

    public void ResetScene()
    {
    }

    internal void ShowBackgroundLight()
    {
    }

    internal void ShowBackgroundDark()
    {
    }

    public void PlayWeatherTransition()
    {
    }

    internal void SetLabelText()
    {
    }

    public void ToggleBackgroundSprite()
    {
    }

    public void FlipSwitch()
    {
    }

    public void ResetWeather()
    {
    }

    internal void ShowLightOn()
    {
    }

    public void ShowSwitchOn()
    {
    }

    public void ShowSwitchOff()
    {
    }

    public void SetActive()
    {
    }

    internal void ApplyDarkBackground()
    {
    }

    internal void ApplyLightBackground()
    {
    }

    internal void ClearLabel()
    {
    }

    public void RefreshWeatherView()
    {
    }

    internal void ResetBackground()
    {
    }

    internal void SetSwitchPosition()
    {
    }

    public void ToggleSwitchState()
    {
    }

    internal void ShowWeatherIcon()
    {
    }

    /// <summary>
    /// Four sprite assets kept in pairs (light and dark background, light off and on); no shown
    /// method puts any of them onto a renderer.
    /// </summary>
    public Sprite backgroundLight;

    public Sprite backgroundDark;

    public Sprite lightOff;

    public Sprite lightOn;

    /// <summary>
    /// These are scene renderer references; one left unassigned stays null, so code that uses it
    /// must assign it first.
    /// </summary>
    public SpriteRenderer Background;

    public SpriteRenderer Switch;

    public SpriteRenderer Light;

    public TextRenderer Label;
}
