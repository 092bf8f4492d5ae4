/*
 * Builds UI avatars out of Image GameObjects: a layered car and a posed hero. The car has a
 * shadow, chassis, two struts, two wheels and a painted body with an optional theme layer and a
 * trim. The hero has a shadow, a tinted body and shell, a bandana, and a head with mouth,
 * eyeballs, eyelids and headgear. Each public builder creates a root under the given container and
 * adds the parts as children, so later parts draw over earlier ones, then fits the root into the
 * container as a square with an AspectRatioFitter. An optional override Item replaces only the
 * part matching its ItemClass, so one item can be previewed on the player's current look.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Common;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Outfit;

/// <summary>
/// Holds only constant paths and no per-call state, so one instance can build any number of
/// avatars.
/// </summary>
public class AvatarBuilder
{

    private const float vehicleHeightFraction = 0.6f;

    /// <summary>
    /// Used when neither an eye override nor the outfit supplies eyes, so the hero always gets an
    /// eyelid layer.
    /// </summary>
    private const string defaultEyelids = "Heroes/PoseBelberen/Head/Eyes/eyes_0";
    /// <summary>
    /// The eyeball layer always uses this path; no outfit item or override changes it.
    /// </summary>
    private const string defaultEyes = "Heroes/PoseBelberen/Head/Eyeballs";
    /// <summary>
    /// Used when neither a mouth override nor the outfit supplies a mouth.
    /// </summary>
    private const string defaultMouth = "Heroes/PoseBelberen/Head/Mouths/mouth_0";

    public AvatarBuilder() { }

    /// <summary>
    /// With no override item a null player or vehicle yields null. With an override item aPlayer is
    /// still dereferenced, so a null player throws here rather than returning null; a player
    /// without a vehicle yields null unless the override item is a vehicle.
    /// </summary>
    public GameObject BuildVehicleForPlayer(Player aPlayer, GameObject containerObject, Jalrivik.Belberen.Item.Item overrideItem = null) {
        if(overrideItem == null)
        {
            if (aPlayer == null || aPlayer.Vehicle == null)
            {
                    return null;
            }
        }
        // With a null overrideItem this point is reached only when the player has a vehicle, so
        // the short-circuit keeps overrideItem from being dereferenced. With an override, null is
        // returned only when the player has no vehicle and the item carries none. Otherwise a null
        // aPlayer.Vehicle is passed on and replaced inside BuildVehicle.
        if (aPlayer.Vehicle == null && (overrideItem.ItemClass != Jalrivik.Belberen.Item.ItemClass.VEHICLE || overrideItem.ItemData.Vehicle == null))
        {
            return null;
        }
        return this.BuildVehicle(aPlayer.Vehicle, containerObject, overrideItem);
    }

    public GameObject BuildVehicle(Jalrivik.Belberen.Garage.Vehicle aVehicle, GameObject containerObject, Jalrivik.Belberen.Item.Item overrideItem = null)
    {

        // A vehicle override swaps the whole vehicle, so tyre, rim, paint and theme below all come
        // from the item's vehicle rather than the player's.
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.VEHICLE && overrideItem.ItemData.Vehicle != null)
        {
            aVehicle = overrideItem.ItemData.Vehicle;
        }

        // The root starts with a plain Transform; it gets a RectTransform once the
        // AspectRatioFitter is added, which is why its RectTransform is looked up only after that.
        // Each part's Image likewise brings the RectTransform that is read right after it.
        GameObject vehicleObject = new GameObject("Vehicle");

        GameObject shadow = new GameObject("VehicleShadow");
		shadow.AddComponent<Image>().sprite = Resources.Load<Sprite>("Vehicles/car_shadow");
        RectTransform shadowRectTransform = shadow.GetComponent<RectTransform>();
		// Anchors are fractions of the root's rect: the shadow spans 8%–92.8% of the width and
		// 10%–39% of the height, low in the square.
		shadowRectTransform.anchorMin = new Vector2(0.08f, 0.1f);
		shadowRectTransform.anchorMax = new Vector2(0.928f, 0.39f);
        shadow.transform.SetParent(vehicleObject.transform);


        // Resolved before any part is built, but applied only to the body; chassis, struts and
        // wheels keep their sprites' own colours.
        Color carColor = getVehicleColor(aVehicle, overrideItem);


        GameObject chassis = new GameObject("Chassis");
		chassis.AddComponent<Image>().sprite = Resources.Load<Sprite>("Vehicles/VehicleAssets/Trims/Base/Car_Chassis");
        chassis.transform.SetParent(vehicleObject.transform);
        RectTransform chassisRectTransform = chassis.GetComponent<RectTransform>();
		chassisRectTransform.anchorMin = new Vector2(0.128f, 0.09f);
		chassisRectTransform.anchorMax = new Vector2(0.888f, 0.84f);


        // Both struts use one sprite and differ only in anchors and z rotation: the first sits on
        // the left (18.5%–38.9% of the width) turned 255°, the second on the right (61%–81.5%)
        // turned 288°.
        GameObject strutFront = new GameObject("Strut");
        GameObject strutBack = new GameObject("Strut");
        Sprite strutSprite = Resources.Load<Sprite>("Vehicles/VehicleAssets/Trims/Base/Strut");

        Image frontImage = strutFront.AddComponent<Image>();
        frontImage.sprite = strutSprite;

        RectTransform frontRectTransform = strutFront.GetComponent<RectTransform>();
		frontRectTransform.anchorMin = new Vector2(0.185f, 0.367f);
		frontRectTransform.anchorMax = new Vector2(0.389f, 0.422f);

        frontRectTransform.localRotation = Quaternion.Euler(0, 0, 255);


        strutFront.transform.SetParent(vehicleObject.transform);

        strutBack.AddComponent<Image>().sprite = Resources.Load<Sprite>("Vehicles/VehicleAssets/Trims/Base/Strut");
        RectTransform strutBackTransform = strutBack.GetComponent<RectTransform>();
		strutBackTransform.anchorMin = new Vector2(0.61f, 0.367f);
		strutBackTransform.anchorMax = new Vector2(0.815f, 0.422f);

        strutBack.transform.SetParent(vehicleObject.transform);

        strutBackTransform.localRotation = Quaternion.Euler(0, 0, 288);



        // Added after the struts, so the wheels draw over them. Both wheels get the same tyre and
        // rim at the same height: the first on the left (16.1%–35.9% of the width), the second on
        // the right (63.6%–83.9%).
        GameObject backWheel = this.addWheel(aVehicle.Customization.Tyre, aVehicle.Customization.Rim, vehicleObject, overrideItem);
        RectTransform tireBackTransform = backWheel.GetComponent<RectTransform>();
        tireBackTransform.anchorMin = new Vector2(0.161f, 0.206f);
        tireBackTransform.anchorMax = new Vector2(0.359f, 0.409f);

        GameObject frontWheel = this.addWheel(aVehicle.Customization.Tyre, aVehicle.Customization.Rim, vehicleObject, overrideItem);
        RectTransform tireFrontTransform = frontWheel.GetComponent<RectTransform>();
		tireFrontTransform.anchorMin = new Vector2(0.636f, 0.206f);
		tireFrontTransform.anchorMax = new Vector2(0.839f, 0.409f);


        // The last child of the root, so the body draws over the wheels, struts and chassis.
        GameObject carBody = this.addVehicleBody(aVehicle, vehicleObject, carColor, overrideItem);


        // Parenting, fitting and the pivot come after all parts exist. FitInParent with ratio 1
        // makes the root the largest square that fits in the container. The pivot at (0.5, 0.1)
        // puts the alignment point near the bottom centre.
        vehicleObject.transform.SetParent(containerObject.transform);
		AspectRatioFitter aspectRatioFitter = vehicleObject.AddComponent<AspectRatioFitter>();
        aspectRatioFitter.aspectMode = AspectRatioFitter.AspectMode.FitInParent;
        aspectRatioFitter.aspectRatio = 1.0f;
        // Reset after parenting, because SetParent keeps world scale by default and could leave a
        // different local scale.
        vehicleObject.transform.localScale = Vector3.one;
		vehicleObject.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.1f);

        // Offsets are zeroed only now, after the root is parented and sized, so every part's rect
        // matches its anchors exactly.
        shadowRectTransform.offsetMin = Vector2.zero;
        shadowRectTransform.offsetMax = Vector2.zero;

        chassisRectTransform.offsetMin = Vector2.zero;
		chassisRectTransform.offsetMax = Vector2.zero;

        frontRectTransform.offsetMin = Vector2.zero;
        frontRectTransform.offsetMax = Vector2.zero;

        strutBackTransform.offsetMin = Vector2.zero;
        strutBackTransform.offsetMax = Vector2.zero;

        tireBackTransform.offsetMin = Vector2.zero;
        tireBackTransform.offsetMax = Vector2.zero;

        tireFrontTransform.offsetMin = Vector2.zero;
        tireFrontTransform.offsetMax = Vector2.zero;


        return vehicleObject;
    }

    /// <summary>
    /// Returns the tyre object with the rim as its child, inset to the middle 70% (15%–85% each
    /// way), so the rim follows whatever anchors the caller then gives the tyre. A tyre or rim
    /// override replaces only that one sprite path.
    /// </summary>
    private GameObject addWheel(Tyre aTyre, Rim aRim, GameObject vehicleObject, Jalrivik.Belberen.Item.Item overrideItem = null)
    {
        string tyrePath;
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.TYRE && overrideItem.ItemData.Tyre != null)
        {
            tyrePath = overrideItem.ItemData.Tyre.Sprite.Path;
        }
        else
        {
            // Without a matching override, aTyre must be non-null, as its sprite path is read
            // directly; the same holds for aRim below.
            tyrePath = aTyre.Sprite.Path;
        }

        string rimPath;
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.RIM && overrideItem.ItemData.Rim != null)
        {
            rimPath = overrideItem.ItemData.Rim.Sprite.Path;
        }
        else
        {
            rimPath = aRim.Sprite.Path;
        }


        GameObject tyre = new GameObject("Tyre");
        tyre.AddComponent<Image>().sprite = Resources.Load<Sprite>(tyrePath);
        tyre.transform.SetParent(vehicleObject.transform);


        GameObject rim = new GameObject("Rim");
        rim.AddComponent<Image>().sprite = Resources.Load<Sprite>(rimPath);
        rim.transform.SetParent(tyre.transform);

        RectTransform rimRectTransform = rim.GetComponent<RectTransform>();
        rimRectTransform.anchorMin = new Vector2(0.15f, 0.15f);
        rimRectTransform.anchorMax = new Vector2(0.85f, 0.85f);

		rimRectTransform.offsetMin = Vector2.zero;
		rimRectTransform.offsetMax = Vector2.zero;

        return tyre;
    }


    /// <summary>
    /// The single tint computed below colours the body, the head and the eyelids alike.
    /// </summary>
    public GameObject BuildPoseBelberenForPlayer(Player aPlayer, GameObject containerObject, Jalrivik.Belberen.Item.Item overrideItem = null, float overridePivotY = 0.75f)
    {

        GameObject poseBelberenObject = new GameObject("PoseBelberen");
        poseBelberenObject.transform.SetParent(containerObject.transform);

        GameObject shadow = new GameObject("BelberenShadow");
        shadow.AddComponent<Image>().sprite = Resources.Load<Sprite>("Vehicles/car_shadow");
        RectTransform shadowRectTransform = shadow.GetComponent<RectTransform>();
		shadowRectTransform.anchorMin = new Vector2(0.31f, 0.06f);
		shadowRectTransform.anchorMax = new Vector2(0.78f, 0.31f);
        shadow.transform.SetParent(poseBelberenObject.transform);

        // aPlayer and its Outfit must be non-null; they are read here after the root and shadow
        // already exist under the container.
        Color bodyTint = getHeroTint(aPlayer.Outfit.ActiveTint, overrideItem);

        // The body is built before the head, because the head container and the bandana are
        // parented to the body object.
        GameObject body = this.addPoseBelberenBody(aPlayer, poseBelberenObject, bodyTint);

        this.addPoseBelberenHead(aPlayer, body, bodyTint, overrideItem);


        AspectRatioFitter aspectRatioFitter = poseBelberenObject.AddComponent<AspectRatioFitter>();
        aspectRatioFitter.aspectMode = AspectRatioFitter.AspectMode.FitInParent;
        aspectRatioFitter.aspectRatio = 1.0f;
        poseBelberenObject.transform.localScale = Vector3.one;
		// overridePivotY moves the vertical alignment point; it is 0.75 by default, compared with
		// the vehicle's fixed 0.1.
		poseBelberenObject.GetComponent<RectTransform>().pivot = new Vector2(0.5f, overridePivotY);

        shadowRectTransform.offsetMin = Vector2.zero;
        shadowRectTransform.offsetMax = Vector2.zero;

        return poseBelberenObject;
    }

    /// <summary>
    /// Builds CarBody to fill the root, tinted with the paint colour, then adds an optional
    /// ThemeMask child and always a CarTrim child. The trim therefore draws over the theme, and the
    /// theme over the paint. A theme override replaces the customised theme, and a null or empty
    /// theme path adds no mask layer.
    /// </summary>
    private GameObject addVehicleBody(Jalrivik.Belberen.Garage.Vehicle aVehicle, GameObject aVehicleGameObject, Color aBodyColor, Jalrivik.Belberen.Item.Item overrideItem = null)
    {

        string carBodyPath = aVehicle.BodySprite.Path;
        string carTrimPath = aVehicle.BodyTrimSprite.Path;
        string carThemePath = null;
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.VEHICLE_THEME && overrideItem.ItemData.VehicleTheme != null)
        {
            carThemePath = overrideItem.ItemData.VehicleTheme.Sprite.Path;
        }
        else if (aVehicle.Customization.Theme != null)
        {
            carThemePath = aVehicle.Customization.Theme.Sprite.Path;
        }

        GameObject carBody = new GameObject("CarBody");
        Image carBodyImage = carBody.AddComponent<Image>();
        carBodyImage.sprite = Resources.Load<Sprite>(carBodyPath);
        carBodyImage.color = aBodyColor;

        RectTransform carBodyRectTransform = carBody.GetComponent<RectTransform>();
        carBodyRectTransform.anchorMin = Vector2.zero;
        carBodyRectTransform.anchorMax = Vector2.one;

        carBodyRectTransform.offsetMin = Vector2.zero;
        carBodyRectTransform.offsetMax = Vector2.zero;



        carBody.transform.SetParent(aVehicleGameObject.transform);

        if (carThemePath != null && carThemePath.Length > 0)
        {
            //theme GameObject
            GameObject carTheme = new GameObject("ThemeMask");
            // The variable is reused for each new layer's RectTransform. The mask adds one
            // explicitly because it has no Image yet when it is anchored.
            carBodyRectTransform = carTheme.AddComponent<RectTransform>();
            carTheme.transform.SetParent(carBody.transform);

            carBodyRectTransform.anchorMin = Vector2.zero;
            carBodyRectTransform.anchorMax = Vector2.one;

            carBodyRectTransform.offsetMin = Vector2.zero;
            carBodyRectTransform.offsetMax = Vector2.zero;

            //image for theme
            Image image = carTheme.AddComponent<Image>();
            // The mask layer shows the same body sprite as its parent, untinted, drawn through the
            // material that receives the theme texture.
            image.sprite = Resources.Load<Sprite>(aVehicle.BodySprite.Path);

            //create material for theme
            Material m = new Material((Material)Resources.Load("Materials/MaskedMaterial", typeof(Material)));
            // The theme path is loaded as a Texture2D rather than a Sprite because it feeds the
            // material's _Texture2 slot, not an Image.
            Texture2D mask = Resources.Load<Texture2D>(carThemePath);
            m.SetTexture("_Texture2", mask);
            image.material = m;

        }
        // The trim keeps the Image's default white colour, so the paint tint does not reach it.
        GameObject carTrim = new GameObject("CarTrim");
        carTrim.AddComponent<Image>().sprite = Resources.Load<Sprite>(carTrimPath);
        carBodyRectTransform = carTrim.GetComponent<RectTransform>();
        carBodyRectTransform.anchorMin = Vector2.zero;
        carBodyRectTransform.anchorMax = Vector2.one;

        carBodyRectTransform.offsetMin = Vector2.zero;
        carBodyRectTransform.offsetMax = Vector2.zero;

        carTrim.transform.SetParent(carBody.transform);

        return carBody;
    }

    /// <summary>
    /// The bandana fills the body's rect. It is parented to the body after the head container, so
    /// it draws over the head.
    /// </summary>
    private void addBandana(Player aPlayer, GameObject parentObject)
    {
        string bandanaPath = this.getPoseBandanaPath(aPlayer);
        if (bandanaPath != null)
        {
            GameObject bandana = new GameObject("Bandana");
            bandana.AddComponent<Image>().sprite = Resources.Load<Sprite>(bandanaPath);
            bandana.GetComponent<Image>().raycastTarget = false;

            RectTransform bandanaRectTransform = bandana.GetComponent<RectTransform>();
            bandanaRectTransform.anchorMin = Vector2.zero;
            bandanaRectTransform.anchorMax = Vector2.one;

            bandanaRectTransform.offsetMin = Vector2.zero;
            bandanaRectTransform.offsetMax = Vector2.zero;

            bandana.transform.SetParent(parentObject.transform);
        }
    }

    private string getPoseBandanaPath(Player aPlayer)
    {
        SpriteResource bandanaSprite = aPlayer.Stats.PoseBandanaSprite;
        if (bandanaSprite != null) {
            return bandanaSprite.Path;
        }
        // Without a set sprite, the bandana follows the score: one step per 1000 points, minus
        // one, clamped to 1–7. For example, 4500 → 4 − 1 = 3 → bandana_3; 1500 → 0 → 1; 20000 → 19
        // → 7.
        return "Heroes/PoseBelberen/Bandanas/bandana_" + Mathf.Clamp(Mathf.FloorToInt(aPlayer.Stats.Score / 1000) - 1, 1, 7);
    }

    private void addPoseHeadgear(Player aPlayer, GameObject aPoseBelberen, Jalrivik.Belberen.Item.Item overrideItem = null)
    {

        string headgearPath;
        // Unlike the other overrides, a headgear item applies even when its HeadGear is null. The
        // path is then null, and the preview shows no headgear instead of the player's.
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.HEADGEAR)
        {
            headgearPath = this.getHeadGearPath(overrideItem.ItemData.HeadGear);
        }
        else
        {
            headgearPath = this.getHeadGearPath(aPlayer.Outfit.ActiveHeadGear);
        }

        // A null or empty path skips the layer, so a player without active headgear gets none.
        if (headgearPath != null && headgearPath.Length > 0)
        {
            GameObject headgear = new GameObject("HeadGear");
            headgear.AddComponent<Image>().sprite = Resources.Load<Sprite>(headgearPath);

            RectTransform headgearRectTransform = headgear.GetComponent<RectTransform>();
            headgearRectTransform.anchorMin = Vector2.zero;
            headgearRectTransform.anchorMax = Vector2.one;

            headgearRectTransform.offsetMin = Vector2.zero;
            headgearRectTransform.offsetMax = Vector2.zero;

            headgear.transform.SetParent(aPoseBelberen.transform);
            headgear.GetComponent<Image>().raycastTarget = false;
        }
    }

    private string getHeadGearPath(HeadGear aHeadgear)
    {
        if (aHeadgear == null)
        {
            return null;
        }
        return aHeadgear.PoseSprite.Path;
    }

    /// <summary>
    /// Eyelids always get a layer, since a missing eye item falls back to the default path. Unlike
    /// eyeballs and mouth, they are tinted like the head.
    /// </summary>
    private void addPoseEyelids(Player aPlayer, GameObject aPoseBelberen, Color heroTint, Jalrivik.Belberen.Item.Item overrideItem = null)
    {

        string eyelidsPath;
        // A HERO_EYE override with no HeroEye uses the default eyelids, not the player's.
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.HERO_EYE)
        {
            eyelidsPath = this.getPoseEyelidsPath(overrideItem.ItemData.HeroEye);
        }
        else
        {
            eyelidsPath = this.getPoseEyelidsPath(aPlayer.Outfit.ActiveEyes);
        }

        if (eyelidsPath != null)
        {
            GameObject eyelids = new GameObject("Eyelids");
            Image eyelidsImage = eyelids.AddComponent<Image>();

            RectTransform eyelidsRectTransform = eyelids.GetComponent<RectTransform>();
            eyelidsRectTransform.anchorMin = Vector2.zero;
            eyelidsRectTransform.anchorMax = Vector2.one;

            eyelidsRectTransform.offsetMin = Vector2.zero;
            eyelidsRectTransform.offsetMax = Vector2.zero;

            eyelidsImage.sprite = Resources.Load<Sprite>(eyelidsPath);
            eyelidsImage.color = heroTint;

            eyelids.transform.SetParent(aPoseBelberen.transform);
            eyelids.GetComponent<Image>().raycastTarget = false;
        }
    }

    private void addPoseEyes(GameObject aPoseBelberen)
    {
        string eyesPath = AvatarBuilder.defaultEyes;
        if (eyesPath != null)
        {
            GameObject eyes = new GameObject("Eyes");
            eyes.AddComponent<Image>().sprite = Resources.Load<Sprite>(eyesPath);
            RectTransform eyesRectTransform = eyes.GetComponent<RectTransform>();
            eyesRectTransform.anchorMin = Vector2.zero;
            eyesRectTransform.anchorMax = Vector2.one;

            eyesRectTransform.offsetMin = Vector2.zero;
            eyesRectTransform.offsetMax = Vector2.zero;

            eyes.transform.SetParent(aPoseBelberen.transform);
            eyes.GetComponent<Image>().raycastTarget = false;
        }
    }

    private string getPoseEyelidsPath(HeroEye eyes) {
        if (eyes == null)
        {
            return AvatarBuilder.defaultEyelids;
        }

        return eyes.Sprite.Path;
    }

    private void addPoseMouth(Player aPlayer, GameObject aPoseBelberen, Jalrivik.Belberen.Item.Item overrideItem = null) {

        string mouthPath;
        // A HERO_MOUTH override with no HeroMouth uses the default mouth, not the player's.
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.HERO_MOUTH)
        {
            mouthPath = this.getPoseMouthPath(overrideItem.ItemData.HeroMouth);
        }
        else
        {
            mouthPath = this.getPoseMouthPath(aPlayer.Outfit.ActiveMouth);
        }

        if (mouthPath != null)
        {
            GameObject mouth = new GameObject("Mouth");
            mouth.AddComponent<Image>().sprite = Resources.Load<Sprite>(mouthPath);
            RectTransform mouthRectTransform = mouth.GetComponent<RectTransform>();
            mouthRectTransform.anchorMin = Vector2.zero;
            mouthRectTransform.anchorMax = Vector2.one;

            mouthRectTransform.offsetMin = Vector2.zero;
            mouthRectTransform.offsetMax = Vector2.zero;

            mouth.transform.SetParent(aPoseBelberen.transform);
            mouth.GetComponent<Image>().raycastTarget = false;
        }
    }

    private string getPoseMouthPath(HeroMouth aMouth)
    {
        if (aMouth == null)
        {
            return AvatarBuilder.defaultMouth;
        }
        return aMouth.Sprite.Path;
    }

    /// <summary>
    /// The override is consulted only after aTint passes the null test. With no active tint, white
    /// is returned even for a hero-tint item.
    /// </summary>
    private Color getHeroTint(HeroTint aTint, Jalrivik.Belberen.Item.Item overrideItem)
    {
        if (aTint == null)
        {
            return Color.white;
        }

        HeroTint heroTint;
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.HERO_TINT)
        {
            heroTint = overrideItem.ItemData.HeroTint;
        }
        else
        {
            heroTint = aTint;
        }

        // The three-argument Color constructor sets alpha to 1.
        return new Color((float)heroTint.Color.R, (float)heroTint.Color.G, (float)heroTint.Color.B);
    }

    /// <summary>
    /// A paint override counts only if it has a PaintJob. Otherwise the vehicle's own
    /// Customization.PaintJob, which must exist, supplies the colour.
    /// </summary>
    private Color getVehicleColor(Jalrivik.Belberen.Garage.Vehicle aVehicle, Jalrivik.Belberen.Item.Item overrideItem = null)
    {
        RGBColor carVehicleColor;
        if (overrideItem != null && overrideItem.ItemClass == Jalrivik.Belberen.Item.ItemClass.PAINT && overrideItem.ItemData.PaintJob != null)
        {
            carVehicleColor = overrideItem.ItemData.PaintJob.PaintColor;
        }
        else
        {
            carVehicleColor = aVehicle.Customization.PaintJob.PaintColor;
        }

        // A null colour gives white, which leaves the body sprite's own colours unchanged.
        if (carVehicleColor == null)
        {
            return Color.white;
        }
        return new Color((float)carVehicleColor.R, (float)carVehicleColor.G, (float)carVehicleColor.B);
    }

    /// <summary>
    /// The head sits in a HeadContainer the same size as the body, shifted right by 7.5% of the
    /// body's width and up by 28% of its height (anchors .075–1.075 and .28–1.28), so it reaches
    /// past the body's top.
    /// </summary>
    private void addPoseBelberenHead(Player aPlayer, GameObject aPoseBelberenBody, Color bodyTint, Jalrivik.Belberen.Item.Item overrideItem = null)
    {
        GameObject headContainer = new GameObject("HeadContainer");
        RectTransform headContainerRectTransform = headContainer.AddComponent<RectTransform>();

        headContainerRectTransform.anchorMin = new Vector2(.075f, .28f);
        headContainerRectTransform.anchorMax = new Vector2(1.075f, 1.28f);

        headContainerRectTransform.offsetMin = Vector2.zero;
        headContainerRectTransform.offsetMax = Vector2.zero;
        headContainer.transform.SetParent(aPoseBelberenBody.transform);


        GameObject point = new GameObject("Head");
        Image head = point.AddComponent<Image>();

        RectTransform rectTransform = point.GetComponent<RectTransform>();

        rectTransform.anchorMin = Vector2.zero;
        rectTransform.anchorMax = Vector2.one;

        rectTransform.offsetMin = Vector2.zero;
        rectTransform.offsetMax = Vector2.zero;
        point.transform.SetParent(headContainer.transform);

        head.sprite = Resources.Load<Sprite>("Heroes/PoseBelberen/Head/BaseHead");
        head.color = bodyTint;
        head.raycastTarget = false;

        // Each face layer is drawn over the one before: mouth lowest, then eyeballs, eyelids, and
        // headgear on top.
        this.addBandana(aPlayer, aPoseBelberenBody);
        this.addPoseMouth(aPlayer, point, overrideItem);
        this.addPoseEyes(point);
        this.addPoseEyelids(aPlayer, point, bodyTint, overrideItem);
        this.addPoseHeadgear(aPlayer, point, overrideItem);


        point.GetComponent<RectTransform>().localPosition = new Vector3(7.8f, 27f, 0f);

        // EnvelopeParent with ratio 1 sizes the head as a square that covers the whole container.
        AspectRatioFitter aspectRatioFitter = point.AddComponent<AspectRatioFitter>();
        aspectRatioFitter.aspectMode = AspectRatioFitter.AspectMode.EnvelopeParent;
        aspectRatioFitter.aspectRatio = 1.0f;
    }

    /// <summary>
    /// Returns the tinted body filling the pose root, with an untinted shell child drawn over it.
    /// Both sprites are fixed paths, so no outfit item changes them.
    /// </summary>
    private GameObject addPoseBelberenBody(Player aPlayer, GameObject aPoseBelberen, Color bodyTint)
    {
        GameObject point = new GameObject("Body");
        Image body = point.AddComponent<Image>();
        RectTransform rectTransform = point.GetComponent<RectTransform>();

        rectTransform.anchorMin = Vector2.zero;
        rectTransform.anchorMax = Vector2.one;

        rectTransform.offsetMin = Vector2.zero;
        rectTransform.offsetMax = Vector2.zero;
        point.transform.SetParent(aPoseBelberen.transform);

        body.sprite = Resources.Load<Sprite>("Heroes/PoseBelberen/Body/PoseBodies/0");
        body.color = bodyTint;


        GameObject shell = new GameObject("Shell");
        shell.AddComponent<Image>().sprite = Resources.Load<Sprite>("Heroes/PoseBelberen/Body/PoseShells/0");
        RectTransform shellRectTransform = shell.GetComponent<RectTransform>();

        shellRectTransform.anchorMin = Vector2.zero;
        shellRectTransform.anchorMax = Vector2.one;

        shellRectTransform.offsetMin = Vector2.zero;
        shellRectTransform.offsetMax = Vector2.zero;

        shell.transform.SetParent(point.transform);

        shell.GetComponent<Image>().raycastTarget = false;

        point.GetComponent<Image>().raycastTarget = false;

        return point;
    }
}
