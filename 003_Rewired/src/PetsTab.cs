/*
 * Holds the scene references and layout settings for a pets tab as a Unity MonoBehaviour: a chip
 * prefab, preview renderers for the demo, hat, skin and pet, row layout values, a scroller and a
 * list of chips. Each method as written either has an empty body or returns default(ColorChip), so
 * none of them reads or changes these fields. Callers can therefore invoke them in any order with
 * no effect beyond that return value.
 */
using System.Collections.Generic;
using UnityEngine;

public class PetsTab : MonoBehaviour
{
	public ColorChip ColorTabPrefab;

	public SpriteRenderer DemoImage;

	public HatParent HatImage;

	public SpriteRenderer SkinImage;

	public SpriteRenderer PetImage;

	public FloatRange XRange;

	public float YStart;

	public float YOffset;

	public int NumPerRow;

	public Scroller scroller;

	/// <summary>
	/// HideInInspector keeps this public list out of the Inspector. The inline initializer makes it
	/// start as an empty list rather than null.
	/// </summary>
	[HideInInspector]
	public List<ColorChip> ColorChips = new List<ColorChip> { };

	public ColorChip FindChipByIndex()
	{
		return default(ColorChip);
	}

	public void ResetChipGrid()
	{
	}

	public void RebuildScrollList()
	{
	}

	/// <summary>
	/// Unity calls OnDisable when the component or its GameObject is disabled. The body is empty,
	/// so disabling leaves ColorChips and the preview renderers unchanged.
	/// </summary>
	public void OnDisable()
	{
	}

	public ColorChip GetFirstChip()
	{
		return default(ColorChip);
	}

	public ColorChip CreateChipPrototype()
	{
		return default(ColorChip);
	}

	public void RefreshSwatches()
	{
	}

	public void ScrollToSelected()
	{
	}

	public ColorChip PickRandomChip()
	{
		return default(ColorChip);
	}

	public ColorChip GetSelectedChip()
	{
		return default(ColorChip);
	}

	/// <summary>
	/// Unity calls OnEnable each time the component becomes enabled. Nothing runs here, so
	/// re-enabling the tab does not rebuild or reposition any chips.
	/// </summary>
	public void OnEnable()
	{
	}

	public void HideTabContents()
	{
	}

	public ColorChip GetDefaultSelectable()
	{
		return default(ColorChip);
	}

	public void ShowTabContents()
	{
	}

	public void BuildColorRow()
	{
	}

	public void ClearColorRows()
	{
	}

	public void SaveTabState()
	{
	}

	public void RestoreTabState()
	{
	}

	public void RecalculateLayout()
	{
	}

	public void PositionChipsInRows()
	{
	}

	public void ReloadPetData()
	{
	}

	public ColorChip ResolveChipSlot()
	{
		return default(ColorChip);
	}

	public void RandomizePetPalette()
	{
	}

	public void ResetPetDefaults()
	{
	}

	public ColorChip GetNextChip()
	{
		return default(ColorChip);
	}

	public void SyncImagesToPet()
	{
	}

	public ColorChip GetPreviousChip()
	{
		return default(ColorChip);
	}

	public ColorChip FindDefaultChip()
	{
		return default(ColorChip);
	}

	public void EnableChipInput()
	{
	}

	public ColorChip ChooseChipForSkin()
	{
		return default(ColorChip);
	}

	public void DisableChipInput()
	{
	}

	public ColorChip GetEquippedChip()
	{
		return default(ColorChip);
	}

	public void AnimateTabSwitch()
	{
	}

	public void PlayCloseAnimation()
	{
	}

	public ColorChip GetHatChip()
	{
		return default(ColorChip);
	}

	public void ShowPetInfo()
	{
	}

	public void FadeInTab()
	{
	}

	public void FadeOutTab()
	{
	}

	public ColorChip GetPetChip()
	{
		return default(ColorChip);
	}

	public void SubmitPurchase()
	{
	}

	public ColorChip FindPlaceholderChip()
	{
		return default(ColorChip);
	}

	public void OpenColorPicker()
	{
	}

	public void CloseColorPicker()
	{
	}

	public void SetPetNameLabel()
	{
	}

	public void UpdatePriceLabel()
	{
	}

	public void ApplyDiscountPreview()
	{
	}

	public void CancelPendingChanges()
	{
	}

	public void LockAllChips()
	{
	}

	public void UnlockAllChips()
	{
	}

	public void CountOwnedPets()
	{
	}

	public void SortChipsByRarity()
	{
	}

	/// <summary>
	/// Like every other ColorChip getter here, this takes no arguments and returns
	/// default(ColorChip) without consulting ColorChips. Its result never depends on the tab's
	/// state.
	/// </summary>
	public ColorChip GetLockedChip()
	{
		return default(ColorChip);
	}
}
