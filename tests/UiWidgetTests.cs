/*
 * Checks UI widgets that are driven both from C# and from Lua. Each test builds GameObjects
 * through Ui, registers the widget's Lua binding on a fresh LuaSvr, and runs Lua chunks made by
 * Lua. It sends pointer events with Send and advances frames with EngineLoop.Tick before asserting
 * on transforms, text, materials or Lua globals. Static state such as TPAtlasManager.instance2018,
 * TTextStyleManager.instance, LODCtrl.level and the AssetBundle registry is set inside a test and
 * put back before it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Dialog = JavaSide.com.peldavex.warx.NPlayerActivity;
using Object = UnityEngine.Object;

/// <summary>
/// Images, text, input fields, sliders, follow and attach, tweens and animation
/// triggers, the guide registry, materials and effects.
/// </summary>
public class UiWidgetTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance for each Fact, so this reset runs before every test.
	/// </summary>
	public UiWidgetTests()
	{
		EngineLoop.Reset();
	}

	/// <summary>
	/// Runs after every test, including failing ones, so the next test also starts from a reset
	/// loop.
	/// </summary>
	public void Dispose()
	{
		EngineLoop.Reset();
	}

	/// <summary>
	/// The RectTransform is added before T so UI components that need one find it. SetParent with
	/// worldPositionStays false keeps the child's local layout values instead of converting its
	/// world position.
	/// </summary>
	static T Ui<T>(string name, Component parent = null) where T : Component
	{
		var go = new GameObject(name);
		go.AddComponent<RectTransform>();
		if (parent != null)
		{
			go.transform.SetParent(parent.transform, false);
		}
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Executes one pointer event directly on the component's GameObject with no raycast, so hit
	/// position and blocking graphics play no part. The handler argument picks click, down and so
	/// on.
	/// </summary>
	static void Send<T>(Component c, ExecuteEvents.EventFunction<T> handler) where T : IEventSystemHandler
	{
		ExecuteEvents.Execute(c.gameObject, new PointerEventData(EventSystem.current), handler);
	}

	/// <summary>
	/// Wraps body in an anonymous vararg function and returns it, so a body reads its call
	/// arguments with "local a, b = ...".
	/// </summary>
	static LuaFunction Lua(LuaSvr svr, string body)
	{
		return (LuaFunction)svr.doString("return function(...) " + body + " end");
	}

	[Fact]
	public void PanelGrayFromLuaGreysEveryGraphicDimsKeptColoursAndGreysGraphicsCollectedWhileGrey()
	{
		var panel = Ui<UPanelGray>("panel");
		var icon = Ui<Image>("icon", panel);
		var badge = Ui<Image>("badge");
		var svr = new LuaSvr();
		Lua_UPanelGray.reg(svr.luaState);
		var gray = new Material(Shader.Find("UI/Grayscale"));
		// The colour given to AddGraphic is the one the badge keeps. While grey it is scaled by
		// 0.65, and Unity's Color times float scales alpha too: (1, 0.5, 0, 1) becomes (0.65,
		// 0.325, 0, 0.65).
		Lua(svr, "local p, root, badge, mat, c = ... UPanelGray.imageMat = mat p:UpdateGraphics(root) p:AddGraphic(badge, c) p.isGray = true")
			.call(panel, panel.gameObject, badge, gray, new Color(1, 0.5f, 0, 1));
		// The icon is greyed because it is a child of root passed to UpdateGraphics; the badge is
		// not a child and is greyed only through AddGraphic.
		Assert.Same(gray.shader, icon.material.shader);
		Assert.Same(gray.shader, badge.material.shader);
		Assert.Equal(new Color(1, 0.5f, 0, 1) * 0.65f, badge.color);

		// A graphic added under the panel while it is grey turns grey when the list is collected again.
		var late = Ui<Image>("late", panel);
		Lua(svr, "local p, root = ... p:UpdateGraphics(root)").call(panel, panel.gameObject);
		Assert.Same(gray.shader, late.material.shader);
		Assert.Same(gray.shader, icon.material.shader);

		// The chunk returns the property after clearing it. Clearing it puts every collected
		// graphic back on UI/Default and restores the badge's kept colour.
		Assert.Equal(false, Lua(svr, "local p = ... p.isGray = false return p.isGray").call(panel));
		Assert.Equal("UI/Default", late.material.shader.name);
		Assert.Equal("UI/Default", icon.material.shader.name);
		Assert.Equal(new Color(1, 0.5f, 0, 1), badge.color);
	}

	[Fact]
	public void TypeWriterShowsOneCharacterAFrameATagInOneStepAndLiftsTextTallerThanItsPanel()
	{
		var panel = Ui<RectTransform>("panel");
		// The panel is 10 high while the label is 100 high with font size 20, so the text is
		// taller than its panel.
		panel.sizeDelta = new Vector2(400, 10);
		var writer = Ui<TTypeWriterEffect>("label", panel);
		var label = writer.GetComponent<TText>();
		label.fontSize = 20;
		label.rectTransform.sizeDelta = new Vector2(400, 100);
		var svr = new LuaSvr();
		Lua_TTypeWriterEffect.reg(svr.luaState);
		// onFinish sets the Lua global done, which the test reads back with doString.
		Lua(svr, "local w = ... w.onFinish = function() done = true end w:Play('Hi <b>big</b> all', 1)").call(writer);
		Assert.Equal("", label.text);
		var shown = new List<string>();
		for (int i = 0; i < 8; i++)
		{
			EngineLoop.Tick(0.1f);
			shown.Add(label.text);
		}
		// Each 0.1 s tick adds one visible step. The third step jumps from "Hi" to "Hi
		// <b>big</b>", so the tagged run appears whole. The seventh tick completes the text and
		// the eighth leaves it unchanged.
		Assert.Equal(new[] { "H", "Hi", "Hi <b>big</b>", "Hi <b>big</b> ", "Hi <b>big</b> a", "Hi <b>big</b> al", "Hi <b>big</b> all", "Hi <b>big</b> all" }, shown);
		Assert.Equal(true, svr.doString("return done"));
		Assert.Equal(15f, label.rectTransform.anchoredPosition.y);

		// A leading tag shows in one step; a '<' with no tag after it is typed; an empty text ends.
		var play = Lua(svr, "local w, s = ... done = false w:Play(s, 1)");
		play.call(writer, "<b>Hi</b> 1<2");
		shown.Clear();
		for (int i = 0; i < 6; i++)
		{
			EngineLoop.Tick(0.1f);
			shown.Add(label.text);
		}
		// The leading "<b>Hi</b>" appears on the first tick. The '<' in "1<2" has no tag after it,
		// so it is typed like any other character.
		Assert.Equal(new[] { "<b>Hi</b>", "<b>Hi</b> ", "<b>Hi</b> 1", "<b>Hi</b> 1<", "<b>Hi</b> 1<2", "<b>Hi</b> 1<2" }, shown);
		Assert.Equal(true, svr.doString("return done"));
		// An empty text still reaches onFinish within two one-second frames.
		play.call(writer, "");
		EngineLoop.Tick(1f);
		EngineLoop.Tick(1f);
		Assert.Equal(true, svr.doString("return done"));
	}

	// The native dialog NTextInput opens stands in as Dialog: a test types and submits there.
	static LimitInput MakeLimitInput(out NTextInput input, out Slider slider)
	{
		// Everything sits on one object: NTextInput, Slider and finally LimitInput. The InputField
		// is a child with its own text and placeholder Text children.
		var go = new GameObject("count");
		go.AddComponent<RectTransform>();
		var field = Ui<InputField>("field", go.transform);
		field.textComponent = Ui<Text>("text", field);
		field.placeholder = Ui<Text>("hint", field);
		input = go.AddComponent<NTextInput>();
		input.localInputField = field;
		slider = go.AddComponent<Slider>();
		return go.AddComponent<LimitInput>();
	}

	// A tap on the field, the player typing into the dialog and pressing done, then a frame.
	static void Enter(NTextInput input, string typed)
	{
		// The tap opens the dialog, Type and Submit act there, and the Tick gives the submitted
		// value a frame to reach the widget.
		Send(input, ExecuteEvents.pointerClickHandler);
		Dialog.Type(typed);
		Dialog.Submit();
		EngineLoop.Tick();
	}

	[Fact]
	public void LimitInputTakesTheNumberTypedInTheNativeDialogClampedToItsRangeAndMovesTheSlider()
	{
		NTextInput input;
		Slider slider;
		var limit = MakeLimitInput(out input, out slider);
		var svr = new LuaSvr();
		Lua_LimitInput.reg(svr.luaState);
		Lua(svr, "local l = ... n = 0 l.onValueChange = function() n = n + 1 end l:SetRange(1, 10)").call(limit);
		// After SetRange and one frame the field is integer-only and its local InputField is
		// disabled, so typing goes through the dialog.
		EngineLoop.Tick();
		Assert.Equal(InputField.ContentType.IntegerNumber, input.localInputField.contentType);
		Assert.False(input.localInputField.enabled);

		Send(input, ExecuteEvents.pointerClickHandler);
		// Typing without submitting updates the shown text after a frame and hides the
		// placeholder, but n stays 0: onValueChange waits for a submit.
		Dialog.Type("7");
		EngineLoop.Tick();
		Assert.Equal("7", input.text);
		Assert.False(input.localInputField.placeholder.gameObject.activeSelf);
		Assert.Equal(0.0, svr.doString("return n"));

		// 25 is above the range 1..10, so the value clamps to 10. The text and slider follow, and
		// onValueChange fires exactly once.
		Enter(input, "25");
		Assert.Equal(10, limit.curValue);
		Assert.Equal("10", input.text);
		Assert.Equal(10f, slider.value);
		Assert.Equal(1.0, svr.doString("return n"));
	}

	[Fact]
	public void SliderInputButtonsStepTheValueWithinItsRangeAndTheSliderFollowsBothWays()
	{
		var go = new GameObject("amount");
		// The object stays inactive while slider, buttons and steps are assigned, so code that
		// runs on enable sees them all once it is activated.
		go.SetActive(false);
		var box = go.AddComponent<UISliderInput>();
		box.slider = Ui<Slider>("slider");
		box.moreButton = Ui<Button>("more");
		box.lessButton = Ui<Button>("less");
		box.addValue = 3;
		box.subValue = 5;
		go.SetActive(true);
		var svr = new LuaSvr();
		Lua_UISliderInput.reg(svr.luaState);
		Lua(svr, "local b = ... b:SetRange(0, 10) b.funcValueChanged = function(v) last = v end").call(box);
		// Four presses of +3 from 0 give 3, 6, 9 and then 12, which clamps to the maximum of 10.
		for (int i = 0; i < 4; i++)
		{
			Send(box.moreButton, ExecuteEvents.pointerClickHandler);
		}
		Assert.Equal(10f, box.slider.value);
		Assert.Equal(10.0, svr.doString("return last"));
		// The less button subtracts subValue 5, so 10 becomes 5.
		Send(box.lessButton, ExecuteEvents.pointerClickHandler);
		Assert.Equal(5, box.value);
		// Moving the slider to 7.4 gives the integer value 7 and calls funcValueChanged with 7.
		box.slider.value = 7.4f;
		Assert.Equal(7, box.value);
		Assert.Equal(7.0, svr.doString("return last"));
		// SetValue moves the slider but does not call funcValueChanged, so last stays 7.
		box.SetValue(2);
		Assert.Equal(2f, box.slider.value);
		Assert.Equal(7.0, svr.doString("return last"));
	}

	[Fact]
	public void UIFollowObjectFromLuaTracksTheTargetOnScreenKeepsInsideAndHidesWithIt()
	{
		// The screen is 1280 by 720, so its centre is (640, 360).
		Screen.width = 1280;
		Screen.height = 720;
		var cam = new GameObject("cam");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<BillboardCamera>();
		var canvas = Ui<Canvas>("canvas");
		var tag = Ui<UIFollowObject>("tag", canvas);
		tag.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 40);
		var target = new GameObject("unit");
		var svr = new LuaSvr();
		Lua_UIFollowObject.reg(svr.luaState);
		// The target sits at the origin straight in front of the camera at z -10, so it projects
		// to the screen centre.
		Lua(svr, "local f, t = ... f._target = t f.z = false").call(tag, target.transform);
		EngineLoop.Tick();
		Assert.Equal(new Vector3(640, 360, 0), tag.transform.position);

		// At x 100 the target is off the right edge. With isInScreen, the 100-wide element
		// (default pivot 0.5) is held inside: 1280 - 100 / 2 = 1230.
		target.transform.position = new Vector3(100, 0, 0);
		Lua(svr, "local f = ... f.isInScreen = true").call(tag);
		EngineLoop.Tick();
		Assert.Equal(new Vector3(1230, 360, 0), tag.transform.position);

		// On a canvas drawn by a UI camera the element is kept inside that camera's screen.
		var uiCam = new GameObject("uiCam").AddComponent<Camera>();
		uiCam.orthographic = true;
		uiCam.transform.position = new Vector3(0, 0, -10);
		var camCanvas = Ui<Canvas>("camCanvas");
		camCanvas.renderMode = RenderMode.ScreenSpaceCamera;
		camCanvas.worldCamera = uiCam;
		var pin = Ui<UIFollowObject>("pin", camCanvas);
		pin.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 40);
		Lua(svr, "local f, t = ... f._target = t f.isInScreen = true").call(pin, target.transform);
		EngineLoop.Tick();
		Vector3 onScreen = uiCam.WorldToScreenPoint(pin.transform.position);
		Assert.Equal(1230f, onScreen.x, 2);
		Assert.Equal(360f, onScreen.y, 2);

		// Deactivating the target hides the following element after the next frame.
		target.SetActive(false);
		EngineLoop.Tick();
		Assert.False(tag.gameObject.activeSelf);
	}

	[Fact]
	public void UIToOrthSizeInPerspectiveFromLuaScalesWithTheCameraDistanceButNeverBelowOne()
	{
		var cam = new GameObject("uiCam").AddComponent<Camera>();
		// Pitching 90 degrees about x makes the camera look straight down the -y axis at the label
		// at the origin.
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		cam.transform.position = new Vector3(0, 25, 0);
		var label = new GameObject("label").AddComponent<UIToOrthSizeInPerspective>();
		var svr = new LuaSvr();
		Lua_UIToOrthSizeInPerspective.reg(svr.luaState);
		Lua(svr, "local s, c = ... s.UICamera = c s.DefaultScaleDistance = 10").call(label, cam);
		EngineLoop.Tick();
		// Distance 25 over DefaultScaleDistance 10 gives scale 2.5. At 40 the scale is 4. At 5 the
		// ratio would be 0.5, so it is raised to 1.
		Assert.Equal(2.5f, label.transform.localScale.x, 3);
		cam.transform.position = new Vector3(0, 40, 0);
		EngineLoop.Tick();
		Assert.Equal(4f, label.transform.localScale.y, 3);
		cam.transform.position = new Vector3(0, 5, 0);
		EngineLoop.Tick();
		Assert.Equal(Vector3.one, label.transform.localScale);
	}

	[Fact]
	public void RootBillboardWithAnEmptyWhiteListTurnsEveryChildToTheCamera()
	{
		var cam = new GameObject("cam").AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -10);
		var root = new GameObject("flags");
		// The root is configured while inactive, so the billboard's enable-time code sees IsRoot,
		// the empty WhiteList and the camera together.
		root.SetActive(false);
		var board = root.AddComponent<Billboard>();
		board.IsRoot = true;
		board.WhiteList = new List<string>();
		board.ToCamera = cam;
		var flag = new GameObject("flag").transform;
		flag.SetParent(root.transform);
		root.SetActive(true);
		EngineLoop.Tick();
		// forward.z of -1 means the child now faces toward the camera at z -10. An empty WhiteList
		// excludes no child.
		Assert.Equal(-1f, flag.forward.z, 3);
	}

	[Fact]
	public void PlayAnimationPlaysItsStateOnTheChosenPointerEventOnlyWhileInteractableAndLuaHearsEnable()
	{
		var root = new GameObject("btn");
		var anim = root.AddComponent<Animation>();
		// The clip is registered under "press", the stateName the trigger plays.
		anim.AddClip(new AnimationClip { length = 1 }, "press");
		var trigger = root.AddComponent<PlayAnimation>();
		trigger.trigger = PlayAnimation.Trigger.OnDown;
		trigger.stateName = "press";
		var button = Ui<Button>("button", trigger);
		EngineLoop.Tick();
		// A click is not the chosen OnDown trigger, so nothing plays.
		Send(trigger, ExecuteEvents.pointerClickHandler);
		Assert.False(anim.isPlaying);
		button.interactable = false;
		// The child Button is not interactable, so even a pointer-down is ignored.
		Send(trigger, ExecuteEvents.pointerDownHandler);
		Assert.False(anim.isPlaying);
		button.interactable = true;
		Send(trigger, ExecuteEvents.pointerDownHandler);
		Assert.True(anim.IsPlaying("press"));

		var svr = new LuaSvr();
		Lua_GameObjectBehavior.reg(svr.luaState);
		var watch = root.AddComponent<GameObjectBehavior>();
		// Enable adds 1 and disable adds 10, so the digits count the two events separately. One
		// deactivate and reactivate gives 11.
		Lua(svr, "local b = ... n = 0 b.on_enable = function() n = n + 1 end b.on_disable = function() n = n + 10 end").call(watch);
		root.SetActive(false);
		root.SetActive(true);
		Assert.Equal(11.0, svr.doString("return n"));
	}

	[Fact]
	public void GuideHelperFromLuaFindsButtonsByNameNumbersDuplicatesAndForgetsDisabledOnes()
	{
		var svr = new LuaSvr();
		Lua_GuideHelper.reg(svr.luaState);
		var first = Ui<GuideHelper>("BtnBuild");
		var second = Ui<GuideHelper>("BtnBuild");
		// Find returns the registered Transform or nil, which arrives in C# as null.
		var find = Lua(svr, "return GuideHelper.Find(...)");
		Assert.Same(first.transform, find.call("BtnBuild"));
		// Two objects share the name BtnBuild. The first keeps the plain name and the second is
		// found as BtnBuild1.
		Assert.Same(second.transform, find.call("BtnBuild1"));
		second.gameObject.SetActive(false);
		// A deactivated helper is dropped from the registry.
		Assert.Null(find.call("BtnBuild1"));
		var single = new GameObject("single");
		single.SetActive(false);
		single.AddComponent<RectTransform>();
		var replacing = single.AddComponent<GuideHelper>();
		// forceSingle is set while the object is inactive, so the helper claims "BtnBuild" on
		// activation and replaces the entry of the earlier, still-active first object.
		Lua(svr, "local g = ... g.guideName = 'BtnBuild' g.forceSingle = true").call(replacing);
		single.SetActive(true);
		Assert.Same(single.transform, find.call("BtnBuild"));
		first.gameObject.SetActive(false);
		// Deactivating the first object does not remove the entry that now belongs to single.
		Assert.Same(single.transform, find.call("BtnBuild"));
	}

	[Fact]
	public void ImagesUnderAPixelMaskShareOnePooledMaterialClippedToTheMaskUntilTheLastOneGoes()
	{
		var mask = Ui<TPixelMask>("mask");
		var rt = (RectTransform)mask.transform;
		rt.sizeDelta = new Vector2(100, 50);
		var a = Ui<TImage>("a", mask);
		var b = Ui<TImage>("b", mask);
		// Both images under one mask get one shared pooled material with the _MASK keyword.
		var mat = a.material;
		Assert.Same(mat, b.material);
		Assert.True(mat.IsKeywordEnabled("_MASK"));
		// The clip rect is (xMin, yMin, xMax, yMax) of the 100 by 50 mask centred on its position:
		// (-50, -25, 50, 25). Moving it 10 right gives (-40, -25, 60, 25) after a frame.
		Assert.Equal(new Vector4(-50, -25, 50, 25), mat.GetVector(ShaderNameIDCache._ClipRect));
		mask.transform.position = new Vector3(10, 0, 0);
		EngineLoop.Tick();
		Assert.Equal(new Vector4(-40, -25, 60, 25), mat.GetVector(ShaderNameIDCache._ClipRect));

		var alpha = new Texture2D(4, 4);
		// An alpha texture changes the material key, so a leaves the shared material for its own
		// with _ALPHASPLIT.
		a.alphaTex = alpha;
		Assert.NotSame(mat, a.material);
		Assert.True(a.material.IsKeywordEnabled("_ALPHASPLIT"));
		Assert.Same(alpha, a.material.GetTexture(ShaderNameIDCache._AlphaTex));
		// b was the last user of the shared material, so it is destroyed after a frame. Unity's
		// overloaded == reports destroyed objects as null, which is why the test uses == null
		// instead of Assert.Null.
		Object.Destroy(b.gameObject);
		EngineLoop.Tick();
		Assert.True(mat == null);
		// An image that is under no mask and has no alpha texture uses the default graphic
		// material.
		var alone = Ui<TImage>("alone");
		Assert.Same(TEffectUtils.DefaultGraphicMaterial, alone.material);
	}

	[Fact]
	public void LodLevelFromLuaHidesAndShowsLodObjectsAndAnOutlineAddsTheSideCopiesFromMidUp()
	{
		var svr = new LuaSvr();
		Lua_LODCtrl.reg(svr.luaState);
		var fx = new GameObject("fx").AddComponent<LODCtrl>();
		var off = new GameObject("off").AddComponent<LODCtrl>();
		off.gameObject.SetActive(false);
		// The chunk returns LODCtrl.level, which Lua hands back as a double; the level is passed
		// in as int.
		var setLevel = Lua(svr, "LODCtrl.SetLODLevel(...) return LODCtrl.level");
		// Low hides the active fx object and sets Shader.globalMaximumLOD to 200.
		Assert.Equal((double)LODLevel.Low, setLevel.call((int)LODLevel.Low));
		Assert.False(fx.gameObject.activeSelf);
		Assert.Equal(200, Shader.globalMaximumLOD);
		setLevel.call((int)LODLevel.Ultra);
		// Ultra shows fx again, but off, which was inactive before any level was set, stays
		// hidden.
		Assert.True(fx.gameObject.activeSelf);
		Assert.False(off.gameObject.activeSelf);

		var vh = new VertexHelper();
		var counts = new List<int>();
		var stream = new List<UIVertex>();
		foreach (LODLevel level in new[] { LODLevel.Low, LODLevel.Mid })
		{
			LODCtrl.level = level;
			vh.Clear();
			vh.AddVert(Vector3.zero, Color.white, Vector2.zero);
			vh.AddVert(new Vector3(0, 10, 0), Color.white, Vector2.up);
			vh.AddVert(new Vector3(10, 10, 0), Color.white, Vector2.one);
			vh.AddTriangle(0, 1, 2);
			// The outline writes extra copies of the one triangle into vh; the level in
			// LODCtrl.level decides how many.
			TEffectUtils.ApplyOutLine(fx.gameObject, vh, Color.black, 1, 1);
			vh.GetUIVertexStream(stream);
			counts.Add(stream.Count);
		}
		// The shared static level is reset after the loop so it does not stay at Mid.
		LODCtrl.level = LODLevel.High;
		// One triangle is 3 stream vertices. Low gives 15 = 5 × 3 and Mid gives 27 = 9 × 3, so Mid
		// adds four more copies.
		Assert.Equal(new[] { 15, 27 }, counts.ToArray());
	}

	[Fact]
	public void ImageExtensionLoadsANamedSpriteFromItsAtlasBundleAndAppliesTheSizingAskedForMeanwhile()
	{
		// A unique temp folder becomes streamingAssetsPath, so the registered bundle path does not
		// clash with other runs.
		string dir = Path.Combine(Path.GetTempPath(), "uiw-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Application.streamingAssetsPath = dir;
		var atlas = new GameObject("ui_atlas").AddComponent<Atlas>();
		var ok = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 40, 20), new Vector2(0.25f, 0.5f));
		ok.name = "btn_ok";
		atlas.sprites.Add(ok);
		atlas.alphaTex = new Texture2D(64, 64);
		AssetBundle.Register(Path.Combine(dir, "ui.u3d")).AddAsset("ui_atlas", atlas.gameObject);
		TPAtlasManager.instance2018 = new TPAtlasManager();
		TPAtlasManager.instance2018.spriteNames = new List<string> { "btn_ok" };
		// The atlas is listed as "UI_atlas", while the bundle file and asset use lower-case names.
		// The test expects the sprite to resolve anyway.
		TPAtlasManager.instance2018.atlasNames = new List<string> { "UI_atlas" };
		try
		{
			var go = new GameObject("icon");
			go.SetActive(false);
			var image = go.AddComponent<TImage>();
			var ext = go.AddComponent<ImageExtension>();
			ext.relativeImage = image;
			go.SetActive(true);
			// With no sprite yet, the image is kept disabled.
			Assert.False(image.enabled);
			var svr = new LuaSvr();
			Lua_ImageExtension.reg(svr.luaState);
			// SetNativeSize is requested before the sprite arrives; two frames are given for the
			// load, and the sizing is applied when it does.
			Lua(svr, "local e = ... e.spriteName = 'btn_ok' e:SetNativeSize()").call(ext);
			EngineLoop.Tick();
			EngineLoop.Tick();
			Assert.Same(ok, image.sprite);
			Assert.Same(atlas.alphaTex, image.alphaTex);
			Assert.True(image.enabled);
			// The native size is the sprite rect, 40 by 20, and the normalized sprite pivot (0.25,
			// 0.5) becomes the rect pivot.
			Assert.Equal(new Vector2(40, 20), image.rectTransform.sizeDelta);
			Assert.Equal(new Vector2(0.25f, 0.5f), image.rectTransform.pivot);
			// Fitting the 2:1 sprite into 20 by 20 keeps its ratio: width 20, height 10.
			ext.SetRatioSize(20, 20);
			Assert.Equal(new Vector2(20, 10), image.rectTransform.sizeDelta);
			// An empty spriteName clears the sprite and disables the image again.
			Lua(svr, "local e = ... e.spriteName = ''").call(ext);
			Assert.Null(image.sprite);
			Assert.False(image.enabled);
		}
		finally
		{
			// Static manager, bundle registry and temp folder are cleared even when an assertion
			// fails.
			TPAtlasManager.instance2018 = null;
			AssetBundle.ClearRegistry();
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void TextRulesLanguageKeysStylesRollingNumbersAndEmojiMarks()
	{
		var svr = new LuaSvr();
		Lua_TText.reg(svr.luaState);
		Lua_TextRollingAnim.reg(svr.luaState);
		// The Lua translator prefixes "T:" to each key.
		svr.doString("TText.getValueFunc = function(key) return 'T:' .. key end");
		var title = Ui<TText>("title");
		title.isUseMultiLanguage = true;
		title.languageKey = "hello";
		var plain = Ui<TText>("plain");
		plain.text = "kept";
		plain.languageKey = "hello";
		EngineLoop.Tick();
		// The function is removed after one frame, so title's translation happened during that
		// frame.
		svr.doString("TText.getValueFunc = nil");
		Assert.Equal("T:hello", title.text);
		// plain has a languageKey but isUseMultiLanguage is not set, so its own text stays.
		Assert.Equal("kept", plain.text);

		TTextStyleManager.instance = new TTextStyleManager();
		TTextStyleManager.instance.styles.Add(new TTextStyle { id = 3, colorType = TTextColorType.Gradient, isOutLine = true });
		TTextStyleManager.SetStyle(3, title);
		// Style 9 is not in the list. plain still records fontStyleID 9 but gets no outline.
		TTextStyleManager.SetStyle(9, plain);
		TTextStyleManager.instance = null;
		Assert.True(title.isOutLine && title.colorType == TTextColorType.Gradient);
		Assert.True(!plain.isOutLine && plain.fontStyleID == 9);

		var roll = title.gameObject.AddComponent<TextRollingAnim>();
		var set = Lua(svr, "local r, t, n = ... r.Text = t r.AnimTime = 1 r:SetNumber(n) return r.CurNum");
		// Before IsReady is set, SetNumber leaves CurNum at 0.
		Assert.Equal(0.0, set.call(roll, title, 150));
		roll.IsReady = true;
		roll.CurNum = 100;
		// Once ready, CurNum jumps to the target at once, while the text animates toward it.
		Assert.Equal(150.0, set.call(roll, title, 150));
		var shown = new List<string>();
		for (int i = 0; i < 4; i++)
		{
			EngineLoop.Tick(0.5f);
			shown.Add(title.text);
		}
		// AnimTime 1 with 0.5 s frames: the first frame shows the start 100, then 100 + 50 × 0.5 =
		// 125, then 150, which is held.
		Assert.Equal(new[] { "100", "125", "150", "150" }, shown);
		Assert.False(roll.IsAnimPlaying);
		// With 0 as the second argument, the next frame already shows 170.
		roll.SetNumber1(170, 0);
		EngineLoop.Tick(0.5f);
		Assert.Equal("170", title.text);

		var chat = Ui<EmojiInputRichText>("chat");
		chat.fontSize = 20;
		// The text holds an emoji, a sun and a variation selector. ltext keeps the raw input.
		chat.text = "hi\U0001F600\u2600\uFE0F";
		Assert.Equal("hi\U0001F600\u2600\uFE0F", chat.ltext);
		// Each emoji becomes a quad named by its hex code point, sized by fontSize 20. The
		// variation selector after the sun leaves no mark.
		Assert.Equal("hi<quad name=emoji_1f600 size=20 width=1 /><quad name=emoji_2600 size=20 width=1 />", chat.text);
		chat.text = "";
		Assert.Equal("", chat.text);
	}

	[Fact]
	public void InputRulesBadTextRestoresEmptyTextShowsTheHintAndCheckThenClampDecide()
	{
		NTextInput input;
		Slider slider;
		var limit = MakeLimitInput(out input, out slider);
		input.localInputField.characterLimit = 3;
		var svr = new LuaSvr();
		Lua_LimitInput.reg(svr.luaState);
		// The Lua check rounds down to an even number with floor division: 7 // 2 * 2 = 6.
		Lua(svr, "local l = ... l:SetRange(2, 50, function(v) return v // 2 * 2 end)").call(limit);
		limit.curValue = 4;
		EngineLoop.Tick();
		Assert.Equal("4", input.text);
		// Non-numeric input puts back the last valid text, "4".
		Enter(input, "x1");
		Assert.Equal("4", input.text);
		// Submitting nothing shows empty text and the placeholder, and the value stays 4.
		Enter(input, "");
		Assert.Equal("", input.text);
		Assert.True(input.localInputField.placeholder.gameObject.activeSelf);
		Assert.Equal(4, limit.curValue);
		// The value ends at the maximum, 50, despite the character limit of 3.
		Enter(input, "1234");
		Assert.Equal(50, limit.curValue);
		Enter(input, "7");
		// 7 passes the check as 6, which is inside 2..50.
		Assert.Equal("6", input.text);
		// 6 - 100 = -94 clamps to the minimum 2, and the slider and text follow after a frame.
		limit.AddValue(-100);
		EngineLoop.Tick();
		Assert.Equal(2f, slider.value);
		Assert.Equal("2", input.text);
	}

	[Fact]
	public void SliderRulesTweenStopsExactlyAtItsTargetBothWaysAndStarsClampToTheirCount()
	{
		var bar = Ui<TSlider>("bar");
		var knob = Ui<RectTransform>("knob");
		var follow = bar.gameObject.AddComponent<UISliderFollow>();
		follow.slider = bar;
		follow.target = knob;
		follow.end = new Vector2(200, 0);
		var svr = new LuaSvr();
		Lua_TSlider.reg(svr.luaState);
		// With isTween set, the property read straight after assignment still holds the old value,
		// 0 at first.
		var to = Lua(svr, "local s, v = ... s.isTween = true s.value = v return s.value");
		Assert.Equal(0.0, to.call(bar, 0.8));
		EngineLoop.Tick(0.25f);
		// In both directions a quarter second covers half the distance: 0 to 0.4 of 0.8, and 0.8
		// to 0.5 toward 0.2. The following 0.5 s frame lands exactly on the target.
		Assert.Equal(0.4f, bar.value, 4);
		// The knob moves along end (200, 0) in step with the value: 0.4 × 200 = 80.
		Assert.Equal(80f, knob.anchoredPosition.x, 3);
		EngineLoop.Tick(0.5f);
		Assert.Equal(0.8f, bar.value);
		to.call(bar, 0.2);
		EngineLoop.Tick(0.25f);
		Assert.Equal(0.5f, bar.value, 4);
		EngineLoop.Tick(0.5f);
		Assert.Equal(0.2f, bar.value);

		var template = new GameObject("star");
		template.AddComponent<RectTransform>();
		var refer = template.AddComponent<Hugula.ReferGameObjects>();
		var front = Ui<RectTransform>("img_start_front", refer).gameObject;
		var fill = Ui<Image>("fill", refer).gameObject;
		// refers index 1 is the fill image, which fillOf reads with Get(1). Get by name reaches
		// the front image.
		refer.refers = new[] { front, fill };
		refer.monos = new Object[0];
		var stars = Ui<UISliderStars>("stars");
		stars.starTemplate = template;
		stars.starList = new List<Hugula.ReferGameObjects>();
		// 2.4 stars over 3 slots gives three children filled 1, 1 and 0.4.
		stars.SetStarCount(2.4f, 3);
		Assert.Equal(3, stars.transform.childCount);
		Func<Hugula.ReferGameObjects, double> fillOf = r => Math.Round(((GameObject)r.Get(1)).GetComponent<Image>().fillAmount, 3);
		Assert.Equal(new[] { 1, 1, 0.4 }, stars.starList.Select(fillOf));
		Assert.True(stars.starList.All(r => r.gameObject.activeSelf && ((GameObject)r.Get("img_start_front")).activeSelf));
		// 4.5 exceeds the count of 2, so curStar clamps to 2, the extra child goes and both fills
		// are full.
		stars.SetStarCount(4.5f, 2);
		Assert.Equal(2, stars.transform.childCount);
		Assert.Equal(2f, stars.curStar);
		Assert.Equal(new[] { 1.0, 1 }, stars.starList.Select(fillOf));
	}

	[Fact]
	public void AttachRulesParentObjectKeepsOffsetsJointsOrderChildrenAndFollowersMirrorActive()
	{
		var svr = new LuaSvr();
		Lua_UIParentObject.reg(svr.luaState);
		Lua_UIParentJoint.reg(svr.luaState);
		var leader = new GameObject("leader").AddComponent<UIParentObject>();
		var holder = new GameObject("holder");
		holder.transform.position = new Vector3(0, 5, 0);
		var badge = new GameObject("badge");
		badge.transform.SetParent(holder.transform);
		holder.transform.localScale = new Vector3(2, 2, 2);
		// The badge's world position (1, 1, 0) is set under a holder scaled by 2.
		badge.transform.position = new Vector3(1, 1, 0);
		Lua(svr, "local p, b = ... p:KeepPosFollow(b) p:KeepScaleFollow(b)").call(leader, badge);
		leader.transform.position = new Vector3(10, 0, 0);
		leader.transform.localScale = new Vector3(2, 2, 2);
		EngineLoop.Tick();
		// The badge keeps its (1, 1, 0) offset from the leader, which moved from the origin to
		// (10, 0, 0): world (11, 1, 0). Its local scale takes the leader's 2.
		Assert.Equal(new Vector3(11, 1, 0), badge.transform.position);
		Assert.Equal(new Vector3(2, 2, 2), badge.transform.localScale);
		// Following both position and scale of one object still makes a single follows entry.
		Assert.Single(leader.follows);
		leader.gameObject.SetActive(false);
		Assert.False(badge.activeSelf);

		var joint = Ui<UIParentJoint>("joint");
		var loose = new GameObject("loose").transform;
		loose.SetParent(joint.transform);
		var add = Lua(svr, "local j, c, o = ... j:AddChild(c, o)");
		foreach (var pair in new[] { ("c", 5), ("a", 1), ("b", 3), ("d", 3) })
		{
			add.call(joint, new GameObject(pair.Item1).transform, pair.Item2);
		}
		// The pre-existing child stays first. Added children sort by order, and equal orders keep
		// insertion order: b (3) before d (3), then c (5).
		Assert.Equal(new[] { "loose", "a", "b", "d", "c" }, Enumerable.Range(0, 5).Select(i => joint.transform.GetChild(i).name));

		var host = new GameObject("host");
		host.SetActive(false);
		// The follower list is set while host is inactive, so the later activation reaches badge.
		host.AddComponent<ActiveFollow>().follows = new[] { badge };
		host.SetActive(true);
		Assert.True(badge.activeSelf);
		host.SetActive(false);
		Assert.False(badge.activeSelf);
	}

	[Fact]
	public void TweenRulesFramesComeFromTheAtlasInEqualSharesAndColoursPlayBackwardsWhenNotClockwise()
	{
		var atlas = new GameObject("fx_atlas").AddComponent<Atlas>();
		// fx3 is absent from the atlas, and fx4 is never shown in this run.
		foreach (string n in new[] { "fx0", "fx1", "fx2", "fx4" })
		{
			var sp = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
			sp.name = n;
			atlas.sprites.Add(sp);
		}
		var image = Ui<Image>("fx");
		var frames = image.gameObject.AddComponent<ImageAnimation>();
		var svr = new LuaSvr();
		Lua_TTweenAnimation.reg(svr.luaState);
		Lua_FrameAnimation.reg(svr.luaState);
		Lua_ImageAnimation.reg(svr.luaState);
		var play = Lua(svr, "local a, img, at, name = ... a.image = img a.atlas = at a.prevName = name a.duration = 0.3 a:Play(0)");
		play.call(frames, image, atlas, "fx");
		var seen = new List<string> { image.sprite.name };
		for (int i = 0; i < 3; i++)
		{
			EngineLoop.Tick(0.15f);
			seen.Add(image.sprite.name);
		}
		// Play(0) shows fx0 at once. Frames of 0.15 s over the 0.3 s duration step to fx1 and then
		// fx2, which is held.
		Assert.Equal(new[] { "fx0", "fx1", "fx2", "fx2" }, seen);
		// A prefix that matches no sprite leaves the last frame showing.
		play.call(frames, image, atlas, "none");
		EngineLoop.Tick(0.2f);
		Assert.Equal("fx2", image.sprite.name);

		var tint = image.gameObject.AddComponent<ColorAnimation>();
		tint.from = Color.black;
		tint.isClock = false;
		// Not clockwise, playback starts at the end colour, white here, and moves toward from
		// (black): after 0.25 s, red is 0.75.
		tint.Play(0);
		Assert.Equal(Color.white, image.color);
		EngineLoop.Tick(0.25f);
		Assert.Equal(0.75f, image.color.r, 3);
		var glow = new GameObject("zone");
		var mesh = new GameObject("mesh").AddComponent<MeshRenderer>();
		mesh.transform.SetParent(glow.transform);
		mesh.sharedMaterial = new Material(Shader.Find("FX/Zone"));
		var high = glow.AddComponent<ResZoneHighLightAnimation>();
		high.to = Color.black;
		// Play(0.5) writes the child mesh's _TintColor at once, with green at 0.5.
		high.Play(0.5f);
		Assert.Equal(0.5f, mesh.sharedMaterial.GetColor(ShaderNameIDCache._TintColor).g, 3);
	}

	[Fact]
	public void MaterialRulesPoolCountsEachUseAndRendererOrderReachesInactiveChildren()
	{
		var o = new GameObject("o");
		var alpha = new Texture2D(2, 2);
		// With neither an alpha texture nor a mask there is no pooled material.
		Assert.Null(TEffectUtils.GetGraphicMaterial(o, null, null));
		var p = new GameObject("p");
		var first = TEffectUtils.GetGraphicMaterial(o, alpha, null);
		Assert.Same(first, TEffectUtils.GetGraphicMaterial(o, alpha, null));
		// The pool key is the alpha texture's instance id followed by "_0_0".
		Assert.Equal(alpha.GetInstanceID() + "_0_0", first.id);
		Assert.True(first.mat.IsKeywordEnabled("_ALPHASPLIT") && !first.mat.IsKeywordEnabled("_MASK"));
		// o took the entry twice, so one clear leaves it alive for p to get it again. Clears from
		// o and p then bring it to zero, and it is destroyed after a frame.
		TEffectUtils.ClearMaterial(o, first);
		Assert.Same(first, TEffectUtils.GetGraphicMaterial(p, alpha, null));
		TEffectUtils.ClearMaterial(o, first);
		TEffectUtils.ClearMaterial(p, first);
		EngineLoop.Tick();
		Assert.True(first.mat == null);
		var again = TEffectUtils.GetGraphicMaterial(p, alpha, null);
		Assert.NotSame(first, again);
		TEffectUtils.ClearMaterial(p, again);

		var svr = new LuaSvr();
		Lua_SetRendererQueue.reg(svr.luaState);
		var root = new GameObject("root");
		var off = new GameObject("off").AddComponent<MeshRenderer>();
		off.transform.SetParent(root.transform);
		off.gameObject.SetActive(false);
		// SetOrder also reaches the inactive child renderer.
		Lua(svr, "SetRendererQueue.SetOrder(...)").call(root, 7);
		Assert.Equal(7, off.sortingOrder);
		var queue = root.AddComponent<SetRendererQueue>();
		// Setting the component's sortingOrder updates the same inactive child.
		Lua(svr, "local q = ... q.sortingOrder = 12").call(queue);
		Assert.Equal(12, off.sortingOrder);

		var holder = new GameObject("holder").AddComponent<Hugula.ReferGameObjects>();
		var ok = Ui<Button>("ok");
		bool clicked = false;
		ok.onClick.AddListener(() => clicked = true);
		holder.monos = new Object[] { ok, null };
		// Both a second call on the same holder and the null entry in monos pass without error.
		TGUIUtils.Destroy_ReferGameObject(holder);
		TGUIUtils.Destroy_ReferGameObject(holder);
		Send(ok, ExecuteEvents.pointerClickHandler);
		// The button's click listener no longer runs, and the holder ends marked destroyed with
		// monos null.
		Assert.False(clicked);
		Assert.True(holder.isDestroyed && holder.monos == null);
	}
}
