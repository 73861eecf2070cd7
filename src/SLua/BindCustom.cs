/*
 * Builds the list of registration entry points for SLua. Each entry is the static reg method of a
 * Lua_ wrapper class, held as an Action<IntPtr> so it can be called with a native Lua state
 * pointer. GetBindList creates the array and returns it; the class keeps no state, so calls can
 * come in any order and any number of times. Whoever gets the array runs the delegates against a
 * Lua state, and each reg sets up its own wrapped type there. The entries cover loaders,
 * networking, UI widgets, battle and world-map data, tweening helpers, and wrappers for List of
 * int, Dictionary of int to string and System.String.
 */
namespace SLua {
    using System;

    /// <summary>
    /// The LuaBinder attribute with the value 3 marks this class as a binder that SLua's lookup can
    /// find, and the number is the order value stored on the attribute. Changing the number changes
    /// where this list falls among other classes that carry the same attribute.
    /// </summary>
    [LuaBinder(3)]
    public class BindCustom {
        /// <summary>
        /// The constructor is empty and the class has no fields, so an instance carries nothing.
        /// The binding work is all done through the static GetBindList.
        /// </summary>
        public BindCustom() {
        }

        /// <summary>
        /// GetBindList takes no arguments and reads no shared state, so every call gives back an
        /// equal list of delegates. It does no registration itself. Calling a delegate in the
        /// result with a Lua state pointer is the step that exposes that wrapper's type to Lua.
        /// </summary>
        public static Action<IntPtr>[] GetBindList() {
            // Each entry is a method group that becomes an Action<IntPtr> delegate. Every reg
            // named here must be static, take a single IntPtr and return void, or this initializer
            // will not compile. The global:: prefix makes each Lua_ name resolve from the root
            // namespace rather than from inside SLua. To add a binding, append its wrapper's reg
            // here. To drop one, remove its line. The delegates sit in the array in the order they
            // are written. Several wrappers for base and derived types appear in pairs, such as
            // NativeExtensionBase before NativeExtension and TListItem before TListItemClickable
            // and TListItemSelectable. Keep such pairs in the same order when editing, unless the
            // code that runs the list is known not to depend on it.
            Action<IntPtr>[] bindList = new Action<IntPtr>[]{
                global::Lua_Hugula_Cryptograph_CryptographHelper.reg,
                global::Lua_Hugula_Loader_ABDelayUnloadManager.reg,
                global::Lua_Hugula_Loader_CRequest.reg,
                global::Lua_Hugula_Loader_CacheManager.reg,
                global::Lua_Hugula_Loader_CountMananger.reg,
                global::Lua_Hugula_Loader_ResourcesLoader.reg,
                global::Lua_LuaPacket.reg,
                global::Lua_WarNet.reg,
                global::Lua_Hugula_PLua.reg,
                global::Lua_Hugula_Coroutines.reg,
                global::Lua_Hugula_ReferGameObjects.reg,
                global::Lua_Hugula_Utils_CUtils.reg,
                global::Lua_Hugula_Utils_LuaHelper.reg,
                global::Lua_AnimationDirection.reg,
                global::Lua_Hugula_Localization.reg,
                global::Lua_Hugula_UGUIExtend_UGUIEvent.reg,
                global::Lua_UIJoint.reg,
                global::Lua_UIParentJoint.reg,
                global::Lua_Hugula_UI_MessageBoxButton.reg,
                global::Lua_Hugula_UI_MessageBoxInfo.reg,
                global::Lua_AdjustProxy.reg,
                global::Lua_NativeExtensionBase.reg,
                global::Lua_NativeExtension.reg,
                global::Lua_LoginResultData.reg,
                global::Lua_BuglyHelper.reg,
                global::Lua_JPushManager.reg,
                global::Lua_BloomImageEffect.reg,
                global::Lua_FrameAnimation.reg,
                global::Lua_TTweenAnimation.reg,
                global::Lua_ColorAnimation.reg,
                global::Lua_SelectManager.reg,
                global::Lua_UVAnimation.reg,
                global::Lua_IAPCustom.reg,
                global::Lua_BattleEntry.reg,
                global::Lua_WAnimationRoleHero.reg,
                global::Lua_TomSprite.reg,
                global::Lua_TomAnimationSprite.reg,
                global::Lua_WAnimationRolePic.reg,
                global::Lua_BattleLogData.reg,
                global::Lua_BattleAllRoundData.reg,
                global::Lua_BattleRoundData.reg,
                global::Lua_BattleRoundKindData.reg,
                global::Lua_BattleSoldierSkillData.reg,
                global::Lua_BattleHeroSkillData.reg,
                global::Lua_WRoleGroup.reg,
                global::Lua_WWorldMapSoldier.reg,
                global::Lua_WBossSoldier.reg,
                global::Lua_WNpcSprite.reg,
                global::Lua_CityAlphaHitTest.reg,
                global::Lua_CityAlphaHitTestManager.reg,
                global::Lua__MEBManager.reg,
                global::Lua_Marchingline.reg,
                global::Lua_MarchingLineMoveData.reg,
                global::Lua_TravelTraderMove.reg,
                global::Lua_WorldMap.reg,
                global::Lua_WorldMapCityZone.reg,
                global::Lua_WorldMapStaticObjData.reg,
                global::Lua_CRoleGroup.reg,
                global::Lua_MainCityFogManager.reg,
                global::Lua_MainCityTomHero.reg,
                global::Lua_MainCityTomNpc.reg,
                global::Lua_MainCityTomNpcManager.reg,
                global::Lua_MainCityTomSoldier.reg,
                global::Lua_MainCityWeatherManager.reg,
                global::Lua_BillboardCamera.reg,
                global::Lua_BillboardCanvas.reg,
                global::Lua_DragCamera.reg,
                global::Lua_DragObject.reg,
                global::Lua_MapTowerShootManager.reg,
                global::Lua_NullCameraManager.reg,
                global::Lua_PathPosition.reg,
                global::Lua_ThumbnailTileColors.reg,
                global::Lua_ThumbnailTileManager.reg,
                global::Lua_ThumbnailTileRenderer.reg,
                global::Lua_UIConfig.reg,
                global::Lua_BytesAsset.reg,
                global::Lua_DateTimeUtil.reg,
                global::Lua_FaceToCamera.reg,
                global::Lua_GroupActive.reg,
                global::Lua_GuideHelper.reg,
                global::Lua_HeroRoadArrowTool.reg,
                global::Lua_KeyboardInputHandler.reg,
                global::Lua_LODCtrl.reg,
                global::Lua_Localization.reg,
                global::Lua_SetRendererQueue.reg,
                global::Lua_SyncGameObject.reg,
                global::Lua_TLogger.reg,
                global::Lua_VectorUtils.reg,
                global::Lua_Vector2i.reg,
                global::Lua_Vector3i.reg,
                global::Lua_ImageAnimation.reg,
                global::Lua_AlphaAnimation.reg,
                global::Lua_ScaleAnimation.reg,
                global::Lua_LTDescr.reg,
                global::Lua_LeanTweenType.reg,
                global::Lua_LeanTween.reg,
                global::Lua_LTSpline.reg,
                global::Lua_ServerConsole.reg,
                global::Lua_NTextInput.reg,
                global::Lua_PReport.reg,
                global::Lua_SQLite.reg,
                global::Lua_TTextStyleManager.reg,
                global::Lua_TButton.reg,
                global::Lua_THoverButton.reg,
                global::Lua_TImage.reg,
                global::Lua_TScroller.reg,
                global::Lua_TList.reg,
                global::Lua_TCircleList.reg,
                global::Lua_TListItem.reg,
                global::Lua_TListItemClickable.reg,
                global::Lua_TListItemSelectable.reg,
                global::Lua_TScrollEvent.reg,
                global::Lua_TRawImage.reg,
                global::Lua_TSlider.reg,
                global::Lua_TText.reg,
                global::Lua_AnimGroup.reg,
                global::Lua_TextRollingAnim.reg,
                global::Lua_AutoHideTable.reg,
                global::Lua_HoldableButton.reg,
                global::Lua_TTypeWriterEffect.reg,
                global::Lua_TypewriterEffect.reg,
                global::Lua_GameObjectBehavior.reg,
                global::Lua_ImageExtension.reg,
                global::Lua_ScaleScroll.reg,
                global::Lua_SlideTrigger.reg,
                global::Lua_TLayout.reg,
                global::Lua_TLayoutItem.reg,
                global::Lua_LimitInput.reg,
                global::Lua_PlayAnimation.reg,
                global::Lua_PlayAnimator.reg,
                global::Lua_PrefabDynamicLoader.reg,
                global::Lua_EffectReference.reg,
                global::Lua_RichText.reg,
                global::Lua_EmojiRichText.reg,
                global::Lua_EmojiDecoder.reg,
                global::Lua_Hugula_UGUIExtend_ScrollRectItem.reg,
                global::Lua_Hugula_UGUIExtend_ScrollRectTable.reg,
                global::Lua_UISliderInput.reg,
                global::Lua_UISliderStars.reg,
                global::Lua_ButtonGroup.reg,
                global::Lua_PageToggle.reg,
                global::Lua_TabGroup.reg,
                global::Lua_TUIList.reg,
                global::Lua_TileScrollItem.reg,
                global::Lua_TileScrollTable.reg,
                global::Lua_UIFollowObject.reg,
                global::Lua_UIParentObject.reg,
                global::Lua_UIToOrthSizeInPerspective.reg,
                global::Lua_UPanelGray.reg,
                global::Lua_UILineToObject.reg,
                global::Lua_System_Collections_Generic_List_1_int.reg,
                global::Lua_System_Collections_Generic_Dictionary_2_int_string.reg,
                global::Lua_System_String.reg
            };
            // Every call makes and returns a new array, with nothing cached between calls. A
            // caller may reorder, sort or overwrite entries in the array it receives, and later
            // calls to GetBindList will not see those changes.
            return bindList;
        }
    }
}
