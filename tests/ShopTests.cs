/*
 * Exercises the gear shop and equip screens: the grid boxes, the shop panel, the buy dialog, page
 * scrolling and the equipped-gear sprites. The sprite table has only entries 0, 5 and 7 filled, so
 * any other gear ID falls back to the sprite at 0. Boxes of either kind get their GearID and child
 * objects set by reflection through the same field names. Taps are sent as OnMouseDown messages,
 * and dialogs appear as prefab copies found by their "(Clone)" names.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : Scene
{
	/// <summary>The "GearImage" object, with sprites for the placeholder and gears 5 and 7 only.</summary>
	static GearImage Images()
	{
		GearImage images = Add<GearImage>("GearImage");
		images.GImage = new Sprite[50];
		foreach (int id in new[] { 0, 5, 7 })
			images.GImage[id] = new Sprite();
		return images;
	}

	static Sprite SpriteOf(GameObject o) { return o.GetComponent<SpriteRenderer>().sprite; }

	static T Box<T>(int id) where T : MonoBehaviour, new()
	{
		T box = Add<T>();
		// Reflection lets one helper fill the same-named fields of either box type.
		typeof(T).GetField("GearID").SetValue(box, id);
		typeof(T).GetField("GearImage").SetValue(box, Make("image"));
		typeof(T).GetField("Choosing").SetValue(box, Make("choosing"));
		return box;
	}

	static GearShoppingPanel PurchaseButton()
	{
		GearShoppingPanel button = Add<GearShoppingPanel>();
		button.isPurchaseButton = true;
		button.Purchase = new Sprite();
		// Confirm and PurchaseFail are prefabs, so a tap shows up as a "Confirm(Clone)" or
		// "PurchaseFail(Clone)" object.
		button.Confirm = Make("Confirm", prefab: true);
		button.PurchaseFail = Make("PurchaseFail", prefab: true);
		return button;
	}

	[Fact]
	public void Shop_grid_shows_gear_sprites_highlights_the_chosen_gear_and_a_tap_chooses_gear_with_a_sprite()
	{
		GearImage images = Images();
		GearBox slot = Box<GearBox>(7), blank = Box<GearBox>(20), label = Add<GearBox>();
		label.isID = true;
		label.Target = slot;
		Set("Shopping Gear", 20);
		Run(0.1f);
		Assert.Same(images.GImage[7], SpriteOf(slot.GearImage));
		// Gear 20 has no sprite, so its box shows the sprite at 0, and as the Shopping Gear it is
		// the only box with its highlight enabled.
		Assert.Same(images.GImage[0], SpriteOf(blank.GearImage));
		Assert.True(blank.Choosing.renderer.enabled);
		Assert.False(slot.Choosing.renderer.enabled);
		// The ID label copies its Target's gear ID padded to three digits, so 7 becomes "007".
		Assert.Equal("007", Text(label));
		Tap(slot);
		Tap(blank);
		// Tapping gear 7 chooses it, while tapping gear 20, which has no sprite, leaves the choice
		// at 7.
		Assert.Equal(7, Pref("Shopping Gear"));
	}

	[Fact]
	public void Shop_panel_shows_the_chosen_gear_and_its_purchase_button_opens_Confirm_when_affordable()
	{
		GearImage images = Images();
		Set("Shopping Gear", 14);
		string[] flags = { "isName", "isDescription", "isOrePrice", "isOilPrice", "isScrewPrice", "isEnergyPrice" };
		GearShoppingPanel[] texts = flags.Select(f => { GearShoppingPanel p = Add<GearShoppingPanel>(); typeof(GearShoppingPanel).GetField(f).SetValue(p, true); return p; }).ToArray();
		GearShoppingPanel image = Add<GearShoppingPanel>(), button = PurchaseButton();
		image.isImage = true;
		image.GI = images;
		Run(0.1f);
		// Gear 14 is the Basic Container, priced at 200 ore and 50 each of oil, screws and energy.
		Assert.Equal(new[] { "Basic Container", "3# Slot Equipment. \nAmmo Container.\nContainer + 100", "200", "50", "50", "50" }, texts.Select(Text));
		Assert.Same(images.GImage[0], SpriteOf(image.gameObject));
		// An unowned gear shows the Purchase sprite on its button.
		Assert.Same(button.Purchase, SpriteOf(button.gameObject));
		GameManager.cyberore = GameManager.oil = GameManager.energy = GameManager.screw = 200;
		Tap(button);
		Assert.NotNull(GameObject.Find("Confirm(Clone)"));
		// With 200 of each resource the tap opens Confirm and records gear 14 as the gear in the
		// transaction.
		Assert.Equal(14, Pref("Gear Transaction"));
	}

	[Fact]
	public void Owned_gear_hides_the_purchase_button_and_too_little_of_one_resource_opens_PurchaseFail()
	{
		Set("Shopping Gear", 14);
		Set("Basic Container", 1);
		GearShoppingPanel button = PurchaseButton();
		Run(0.1f);
		// Owning Basic Container, which is gear 14, removes the button's sprite.
		Assert.Null(SpriteOf(button.gameObject));
		GameManager.cyberore = GameManager.oil = GameManager.screw = 200;
		GameManager.energy = 49;
		Tap(button);
		Assert.NotNull(GameObject.Find("PurchaseFail(Clone)"));
		Assert.Null(GameObject.Find("Confirm(Clone)"));
		// Energy 49 is one short of 50, so PurchaseFail opens instead of Confirm and no counter is
		// charged.
		Assert.Equal(new[] { 200, 49 }, new[] { GameManager.cyberore, GameManager.energy });
	}

	[Fact]
	public void Confirm_Yes_buys_the_gear_and_closes_after_0_3_s_and_No_closes_after_0_5_s()
	{
		SetResources(100);
		Set("Gear Transaction", 3);
		Add<GameManager>("Game Manager");
		GearBuyConfirm text = Add<GearBuyConfirm>(), yes = Add<GearBuyConfirm>(), no = Add<GearBuyConfirm>();
		text.isText = yes.isYes = no.isNo = true;
		yes.ParentObject = Make("Dialog");
		no.ParentObject = Make("Other dialog");
		Run(0.1f);
		Assert.Equal("Are you sure to purchase Basic Sub-Machine Gun ?", Text(text));
		Tap(yes);
		Tap(no);
		// Yes closes its dialog after 0.3 s, so the dialog is still present at 0.2 s and gone at
		// 0.4 s.
		Run(0.2f);
		Assert.NotNull(GameObject.Find("Dialog"));
		Run(0.2f);
		Assert.Null(GameObject.Find("Dialog"));
		// No waits 0.5 s, so its dialog outlives the one closed by Yes and is gone by 0.6 s.
		Assert.NotNull(GameObject.Find("Other dialog"));
		Run(0.2f);
		Assert.Null(GameObject.Find("Other dialog"));
		// Gear 3 is the Basic Sub-Machine Gun, and buying it took 10 screws and 1 energy from 100
		// and set its key to owned.
		Assert.Equal(new[] { 1, 90, 99 }, Prefs("Basic Sub-Machine Gun", "Screw", "Energy"));
	}

	[Fact]
	public void Shop_pages_stay_within_1_to_pageMax_and_slide_the_target()
	{
		GearShoppingMove up = Add<GearShoppingMove>(), down = Add<GearShoppingMove>();
		up.isUp = down.isDown = true;
		up.pageMax = 2;
		up.target = down.target = Make("pages");
		Run(0.1f);
		Tap(up);
		Tap(up);
		Run(0.6f);
		// Two up taps with pageMax 2 stop at page 2, and the target slides to y -7.5 within 0.6 s.
		Assert.Equal(2, up.Pagex);
		Assert.Equal(-7.5f, up.target.transform.position.y);
		Tap(down);
		Tap(down);
		Run(0.6f);
		Assert.Equal(1, up.Pagex);
		// Two down taps stop at page 1 and return the target to y 0, and because Pagex is read
		// from the up button, the down taps changed the value both buttons see.
		Assert.Equal(0f, up.target.transform.position.y);
	}

	[Fact]
	public void Equip_grid_shows_and_equips_owned_gear_only()
	{
		GearImage images = Images();
		Set("Light Sub-Machine Gun", 1);
		BotGearBox owned = Box<BotGearBox>(7), unowned = Box<BotGearBox>(5), label = Add<BotGearBox>();
		label.isID = true;
		label.Target = owned;
		Run(0.1f);
		Assert.Same(images.GImage[7], SpriteOf(owned.GearImage));
		Assert.Same(images.GImage[0], SpriteOf(unowned.GearImage));
		Assert.False(owned.Choosing.renderer.enabled);
		Tap(owned);
		Tap(unowned);
		Run(0.1f);
		// The owned gear 7 goes into Setting Gear1, while the unowned gear 5 is refused and
		// Setting Gear2 stays 0.
		Assert.Equal(new[] { 7, 0 }, Prefs("Setting Gear1", "Setting Gear2"));
		// The highlight turns on only after the owned gear is equipped.
		Assert.True(owned.Choosing.renderer.enabled);
		Assert.Equal("007", Text(label));
	}

	[Fact]
	public void Equipped_sprites_follow_the_gear_slots()
	{
		GearImage images = Images();
		Set("Setting Gear1", 7);
		Set("Setting Gear2", 5);
		EquipGearImage one = Add<EquipGearImage>(), four = Add<EquipGearImage>();
		one.GI = four.GI = images;
		one.isOne = four.isFour = true;
		Add<WeaponImage>("Weapon Image").image = images.GImage;
		Weapon weapon = Add<Weapon>();
		weapon.isSlot2 = true;
		Run(0.1f);
		Assert.Same(images.GImage[7], SpriteOf(one.gameObject));
		// No gear is saved for the fourth slot, so it falls back to the sprite at 0, while Weapon
		// slot 2 takes gear 5's sprite through the "Weapon Image" object's table.
		Assert.Same(images.GImage[0], SpriteOf(four.gameObject));
		Assert.Same(images.GImage[5], SpriteOf(weapon.gameObject));
	}
}
