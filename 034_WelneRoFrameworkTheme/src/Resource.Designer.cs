#pragma warning disable 1591

namespace WelneRo.Framework.Theme {
	
	
	/// <summary>Container for fields and views.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.93")]
	public partial class Resource {
		
		public partial class Dimension {
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
			
			// aapt resource value: 0x7f071002
			public static int size13_5x = 2131169282;
			
			// aapt resource value: 0x7f071003
			public static int size20_5x = 2131169283;
			
		}
		
		/// <summary>Container for attribute resources. These can be assigned to any XML tag that accepts XML attributes.</summary>
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
			
			// aapt resource value: 0x7f040000
			public static int actionBarDivider = 2130903040;
			
			// aapt resource value: 0x7f040001
			public static int actionBarItemBackground = 2130903041;
			
			// aapt resource value: 0x7f040002
			public static int actionBarPopupTheme = 2130903042;
			
			// aapt resource value: 0x7f040003
			public static int actionBarSize = 2130903043;
			
			// aapt resource value: 0x7f040004
			public static int actionBarSplitStyle = 2130903044;
			
			// aapt resource value: 0x7f040005
			public static int actionBarStyle = 2130903045;
			
			// aapt resource value: 0x7f040006
			public static int actionBarTabBarStyle = 2130903046;
			
			// aapt resource value: 0x7f040007
			public static int actionBarTabStyle = 2130903047;
			
			// aapt resource value: 0x7f040008
			public static int actionBarTabTextStyle = 2130903048;
			
			// aapt resource value: 0x7f040009
			public static int actionBarTheme = 2130903049;
			
			// aapt resource value: 0x7f04000a
			public static int actionBarWidgetTheme = 2130903050;
			
			// aapt resource value: 0x7f04000b
			public static int actionButtonStyle = 2130903051;
			
			// aapt resource value: 0x7f04000c
			public static int actionDropDownStyle = 2130903052;
			
			// aapt resource value: 0x7f04000d
			public static int actionLayout = 2130903053;
			
			// aapt resource value: 0x7f04000e
			public static int actionMenuTextAppearance = 2130903054;
			
			// aapt resource value: 0x7f04000f
			public static int actionMenuTextColor = 2130903055;
			
			// aapt resource value: 0x7f040010
			public static int actionModeBackground = 2130903056;
			
			// aapt resource value: 0x7f040011
			public static int actionModeCloseButtonStyle = 2130903057;
			
			// aapt resource value: 0x7f040012
			public static int actionModeCloseDrawable = 2130903058;
			
			// aapt resource value: 0x7f040013
			public static int actionModeCopyDrawable = 2130903059;
			
			// aapt resource value: 0x7f040014
			public static int actionModeCutDrawable = 2130903060;
			
			// aapt resource value: 0x7f040015
			public static int actionModeFindDrawable = 2130903061;
			
			// aapt resource value: 0x7f040016
			public static int actionModePasteDrawable = 2130903062;
			
			// aapt resource value: 0x7f040017
			public static int actionModePopupWindowStyle = 2130903063;
			
			// aapt resource value: 0x7f040018
			public static int actionModeSelectAllDrawable = 2130903064;
			
			// aapt resource value: 0x7f040019
			public static int actionModeShareDrawable = 2130903065;
			
			// aapt resource value: 0x7f04001a
			public static int actionModeSplitBackground = 2130903066;
			
			// aapt resource value: 0x7f04001b
			public static int actionModeStyle = 2130903067;
			
			// aapt resource value: 0x7f04001c
			public static int actionModeWebSearchDrawable = 2130903068;
			
			// aapt resource value: 0x7f04001d
			public static int actionOverflowButtonStyle = 2130903069;
			
			// aapt resource value: 0x7f04001e
			public static int actionOverflowMenuStyle = 2130903070;
			
			// aapt resource value: 0x7f04001f
			public static int actionProviderClass = 2130903071;
			
			// aapt resource value: 0x7f040020
			public static int actionViewClass = 2130903072;
			
			// aapt resource value: 0x7f040021
			public static int activityChooserViewStyle = 2130903073;
			
			// aapt resource value: 0x7f040022
			public static int alertDialogButtonGroupStyle = 2130903074;
			
			// aapt resource value: 0x7f040023
			public static int alertDialogCenterButtons = 2130903075;
			
			// aapt resource value: 0x7f040024
			public static int alertDialogStyle = 2130903076;
			
			// aapt resource value: 0x7f040025
			public static int alertDialogTheme = 2130903077;
			
			// aapt resource value: 0x7f040026
			public static int allowStacking = 2130903078;
			
			// aapt resource value: 0x7f040027
			public static int alpha = 2130903079;
			
			// aapt resource value: 0x7f040028
			public static int alphabeticModifiers = 2130903080;
			
			// aapt resource value: 0x7f040029
			public static int arrowHeadLength = 2130903081;
			
			// aapt resource value: 0x7f04002a
			public static int arrowShaftLength = 2130903082;
			
			// aapt resource value: 0x7f04002b
			public static int autoCompleteTextViewStyle = 2130903083;
			
			// aapt resource value: 0x7f04002c
			public static int autoSizeMaxTextSize = 2130903084;
			
			// aapt resource value: 0x7f04002d
			public static int autoSizeMinTextSize = 2130903085;
			
			// aapt resource value: 0x7f04002e
			public static int autoSizePresetSizes = 2130903086;
			
			// aapt resource value: 0x7f04002f
			public static int autoSizeStepGranularity = 2130903087;
			
			// aapt resource value: 0x7f040030
			public static int autoSizeTextType = 2130903088;
			
			// aapt resource value: 0x7f040031
			public static int background = 2130903089;
			
			// aapt resource value: 0x7f040032
			public static int backgroundColor = 2130903090;
			
			// aapt resource value: 0x7f040033
			public static int backgroundSplit = 2130903091;
			
			// aapt resource value: 0x7f040034
			public static int backgroundStacked = 2130903092;
			
			// aapt resource value: 0x7f040035
			public static int backgroundTint = 2130903093;
			
			// aapt resource value: 0x7f040036
			public static int backgroundTintMode = 2130903094;
			
			// aapt resource value: 0x7f040037
			public static int backgroundVariant1Color = 2130903095;
			
			// aapt resource value: 0x7f040038
			public static int backgroundVariant2Color = 2130903096;
			
			// aapt resource value: 0x7f040039
			public static int backgroundVariant3Color = 2130903097;
			
			// aapt resource value: 0x7f04003a
			public static int backgroundVariant4Color = 2130903098;
			
			// aapt resource value: 0x7f04003b
			public static int barLength = 2130903099;
			
			// aapt resource value: 0x7f04003c
			public static int behavior_autoHide = 2130903100;
			
			// aapt resource value: 0x7f04003d
			public static int behavior_fitToContents = 2130903101;
			
			// aapt resource value: 0x7f04003e
			public static int behavior_hideable = 2130903102;
			
			// aapt resource value: 0x7f04003f
			public static int behavior_overlapTop = 2130903103;
			
			// aapt resource value: 0x7f040040
			public static int behavior_peekHeight = 2130903104;
			
			// aapt resource value: 0x7f040041
			public static int behavior_skipCollapsed = 2130903105;
			
			// aapt resource value: 0x7f040043
			public static int borderlessButtonForegroundColor = 2130903107;
			
			// aapt resource value: 0x7f040044
			public static int borderlessButtonStyle = 2130903108;
			
			// aapt resource value: 0x7f040042
			public static int borderWidth = 2130903106;
			
			// aapt resource value: 0x7f040045
			public static int bottomAppBarStyle = 2130903109;
			
			// aapt resource value: 0x7f040046
			public static int bottomNavigationStyle = 2130903110;
			
			// aapt resource value: 0x7f040047
			public static int bottomSheetDialogTheme = 2130903111;
			
			// aapt resource value: 0x7f040048
			public static int bottomSheetStyle = 2130903112;
			
			// aapt resource value: 0x7f040049
			public static int boxBackgroundColor = 2130903113;
			
			// aapt resource value: 0x7f04004a
			public static int boxBackgroundMode = 2130903114;
			
			// aapt resource value: 0x7f04004b
			public static int boxCollapsedPaddingTop = 2130903115;
			
			// aapt resource value: 0x7f04004c
			public static int boxCornerRadiusBottomEnd = 2130903116;
			
			// aapt resource value: 0x7f04004d
			public static int boxCornerRadiusBottomStart = 2130903117;
			
			// aapt resource value: 0x7f04004e
			public static int boxCornerRadiusTopEnd = 2130903118;
			
			// aapt resource value: 0x7f04004f
			public static int boxCornerRadiusTopStart = 2130903119;
			
			// aapt resource value: 0x7f040050
			public static int boxStrokeColor = 2130903120;
			
			// aapt resource value: 0x7f040051
			public static int boxStrokeWidth = 2130903121;
			
			// aapt resource value: 0x7f040052
			public static int buttonBarButtonStyle = 2130903122;
			
			// aapt resource value: 0x7f040053
			public static int buttonBarNegativeButtonStyle = 2130903123;
			
			// aapt resource value: 0x7f040054
			public static int buttonBarNeutralButtonStyle = 2130903124;
			
			// aapt resource value: 0x7f040055
			public static int buttonBarPositiveButtonStyle = 2130903125;
			
			// aapt resource value: 0x7f040056
			public static int buttonBarStyle = 2130903126;
			
			// aapt resource value: 0x7f040057
			public static int buttonCompat = 2130903127;
			
			// aapt resource value: 0x7f040058
			public static int buttonGravity = 2130903128;
			
			// aapt resource value: 0x7f040059
			public static int buttonIconDimen = 2130903129;
			
			// aapt resource value: 0x7f04005a
			public static int buttonPanelSideLayout = 2130903130;
			
			// aapt resource value: 0x7f04005b
			public static int buttonStackButtonAlignment = 2130903131;
			
			// aapt resource value: 0x7f04005c
			public static int buttonStyle = 2130903132;
			
			// aapt resource value: 0x7f04005d
			public static int buttonStyleSmall = 2130903133;
			
			// aapt resource value: 0x7f04005e
			public static int buttonTint = 2130903134;
			
			// aapt resource value: 0x7f04005f
			public static int buttonTintMode = 2130903135;
			
			// aapt resource value: 0x7f040060
			public static int cardBackgroundColor = 2130903136;
			
			// aapt resource value: 0x7f040061
			public static int cardCornerRadius = 2130903137;
			
			// aapt resource value: 0x7f040062
			public static int cardElevation = 2130903138;
			
			// aapt resource value: 0x7f040063
			public static int cardMaxElevation = 2130903139;
			
			// aapt resource value: 0x7f040064
			public static int cardPreventCornerOverlap = 2130903140;
			
			// aapt resource value: 0x7f040065
			public static int cardUseCompatPadding = 2130903141;
			
			// aapt resource value: 0x7f040066
			public static int cardViewStyle = 2130903142;
			
			// aapt resource value: 0x7f040067
			public static int checkboxStyle = 2130903143;
			
			// aapt resource value: 0x7f040068
			public static int checkedChip = 2130903144;
			
			// aapt resource value: 0x7f040069
			public static int checkedIcon = 2130903145;
			
			// aapt resource value: 0x7f04006a
			public static int checkedIconEnabled = 2130903146;
			
			// aapt resource value: 0x7f04006b
			public static int checkedIconVisible = 2130903147;
			
			// aapt resource value: 0x7f04006c
			public static int checkedTextViewStyle = 2130903148;
			
			// aapt resource value: 0x7f04006d
			public static int chipBackgroundColor = 2130903149;
			
			// aapt resource value: 0x7f04006e
			public static int chipCornerRadius = 2130903150;
			
			// aapt resource value: 0x7f04006f
			public static int chipEndPadding = 2130903151;
			
			// aapt resource value: 0x7f040070
			public static int chipGroupStyle = 2130903152;
			
			// aapt resource value: 0x7f040071
			public static int chipIcon = 2130903153;
			
			// aapt resource value: 0x7f040072
			public static int chipIconEnabled = 2130903154;
			
			// aapt resource value: 0x7f040073
			public static int chipIconSize = 2130903155;
			
			// aapt resource value: 0x7f040074
			public static int chipIconTint = 2130903156;
			
			// aapt resource value: 0x7f040075
			public static int chipIconVisible = 2130903157;
			
			// aapt resource value: 0x7f040076
			public static int chipMinHeight = 2130903158;
			
			// aapt resource value: 0x7f040077
			public static int chipSpacing = 2130903159;
			
			// aapt resource value: 0x7f040078
			public static int chipSpacingHorizontal = 2130903160;
			
			// aapt resource value: 0x7f040079
			public static int chipSpacingVertical = 2130903161;
			
			// aapt resource value: 0x7f04007a
			public static int chipStandaloneStyle = 2130903162;
			
			// aapt resource value: 0x7f04007b
			public static int chipStartPadding = 2130903163;
			
			// aapt resource value: 0x7f04007c
			public static int chipStrokeColor = 2130903164;
			
			// aapt resource value: 0x7f04007d
			public static int chipStrokeWidth = 2130903165;
			
			// aapt resource value: 0x7f04007e
			public static int chipStyle = 2130903166;
			
			// aapt resource value: 0x7f04007f
			public static int closeIcon = 2130903167;
			
			// aapt resource value: 0x7f040080
			public static int closeIconEnabled = 2130903168;
			
			// aapt resource value: 0x7f040081
			public static int closeIconEndPadding = 2130903169;
			
			// aapt resource value: 0x7f040082
			public static int closeIconSize = 2130903170;
			
			// aapt resource value: 0x7f040083
			public static int closeIconStartPadding = 2130903171;
			
			// aapt resource value: 0x7f040084
			public static int closeIconTint = 2130903172;
			
			// aapt resource value: 0x7f040085
			public static int closeIconVisible = 2130903173;
			
			// aapt resource value: 0x7f040086
			public static int closeItemLayout = 2130903174;
			
			// aapt resource value: 0x7f040087
			public static int collapseContentDescription = 2130903175;
			
			// aapt resource value: 0x7f040089
			public static int collapsedTitleGravity = 2130903177;
			
			// aapt resource value: 0x7f04008a
			public static int collapsedTitleTextAppearance = 2130903178;
			
			// aapt resource value: 0x7f040088
			public static int collapseIcon = 2130903176;
			
			// aapt resource value: 0x7f04008b
			public static int color = 2130903179;
			
			// aapt resource value: 0x7f04008c
			public static int colorAccent = 2130903180;
			
			// aapt resource value: 0x7f04008d
			public static int colorBackgroundFloating = 2130903181;
			
			// aapt resource value: 0x7f04008e
			public static int colorButtonNormal = 2130903182;
			
			// aapt resource value: 0x7f04008f
			public static int colorControlActivated = 2130903183;
			
			// aapt resource value: 0x7f040090
			public static int colorControlHighlight = 2130903184;
			
			// aapt resource value: 0x7f040091
			public static int colorControlNormal = 2130903185;
			
			// aapt resource value: 0x7f040092
			public static int colorError = 2130903186;
			
			// aapt resource value: 0x7f040093
			public static int colorPrimary = 2130903187;
			
			// aapt resource value: 0x7f040094
			public static int colorPrimaryDark = 2130903188;
			
			// aapt resource value: 0x7f040095
			public static int colorSecondary = 2130903189;
			
			// aapt resource value: 0x7f040096
			public static int colorSwitchThumbNormal = 2130903190;
			
			// aapt resource value: 0x7f040097
			public static int commitIcon = 2130903191;
			
			// aapt resource value: 0x7f040098
			public static int containerCardCornerRadius = 2130903192;
			
			// aapt resource value: 0x7f040099
			public static int containerCardDropShadow = 2130903193;
			
			// aapt resource value: 0x7f04009a
			public static int containerCardMarginBottom = 2130903194;
			
			// aapt resource value: 0x7f04009b
			public static int containerCardMarginEnd = 2130903195;
			
			// aapt resource value: 0x7f04009c
			public static int containerCardMarginStart = 2130903196;
			
			// aapt resource value: 0x7f04009d
			public static int containerCardPreferredWidth = 2130903197;
			
			// aapt resource value: 0x7f04009e
			public static int containerCardShouldBeAlignedToBottom = 2130903198;
			
			// aapt resource value: 0x7f04009f
			public static int containerCardTopBorderImage = 2130903199;
			
			// aapt resource value: 0x7f0400a0
			public static int contentBackground = 2130903200;
			
			// aapt resource value: 0x7f0400a1
			public static int contentDescription = 2130903201;
			
			// aapt resource value: 0x7f0400a2
			public static int contentInsetEnd = 2130903202;
			
			// aapt resource value: 0x7f0400a3
			public static int contentInsetEndWithActions = 2130903203;
			
			// aapt resource value: 0x7f0400a4
			public static int contentInsetLeft = 2130903204;
			
			// aapt resource value: 0x7f0400a5
			public static int contentInsetRight = 2130903205;
			
			// aapt resource value: 0x7f0400a6
			public static int contentInsetStart = 2130903206;
			
			// aapt resource value: 0x7f0400a7
			public static int contentInsetStartWithNavigation = 2130903207;
			
			// aapt resource value: 0x7f0400a8
			public static int contentPadding = 2130903208;
			
			// aapt resource value: 0x7f0400a9
			public static int contentPaddingBottom = 2130903209;
			
			// aapt resource value: 0x7f0400aa
			public static int contentPaddingEnd = 2130903210;
			
			// aapt resource value: 0x7f0400ab
			public static int contentPaddingLeft = 2130903211;
			
			// aapt resource value: 0x7f0400ac
			public static int contentPaddingRight = 2130903212;
			
			// aapt resource value: 0x7f0400ad
			public static int contentPaddingStart = 2130903213;
			
			// aapt resource value: 0x7f0400ae
			public static int contentPaddingTop = 2130903214;
			
			// aapt resource value: 0x7f0400af
			public static int contentPreferredWidth = 2130903215;
			
			// aapt resource value: 0x7f0400b0
			public static int contentScrim = 2130903216;
			
			// aapt resource value: 0x7f0400b1
			public static int controlBackground = 2130903217;
			
			// aapt resource value: 0x7f0400b2
			public static int coordinatorLayoutStyle = 2130903218;
			
			// aapt resource value: 0x7f0400b3
			public static int cornerRadius = 2130903219;
			
			// aapt resource value: 0x7f0400b4
			public static int counterEnabled = 2130903220;
			
			// aapt resource value: 0x7f0400b5
			public static int counterMaxLength = 2130903221;
			
			// aapt resource value: 0x7f0400b6
			public static int counterOverflowTextAppearance = 2130903222;
			
			// aapt resource value: 0x7f0400b7
			public static int counterTextAppearance = 2130903223;
			
			// aapt resource value: 0x7f0400b8
			public static int customNavigationLayout = 2130903224;
			
			// aapt resource value: 0x7f0400b9
			public static int defaultQueryHint = 2130903225;
			
			// aapt resource value: 0x7f0400ba
			public static int dialogCornerRadius = 2130903226;
			
			// aapt resource value: 0x7f0400bb
			public static int dialogPreferredPadding = 2130903227;
			
			// aapt resource value: 0x7f0400bc
			public static int dialogTheme = 2130903228;
			
			// aapt resource value: 0x7f0400bd
			public static int disablingColor = 2130903229;
			
			// aapt resource value: 0x7f0400be
			public static int displayOptions = 2130903230;
			
			// aapt resource value: 0x7f0400bf
			public static int divider = 2130903231;
			
			// aapt resource value: 0x7f0400c0
			public static int dividerHorizontal = 2130903232;
			
			// aapt resource value: 0x7f0400c1
			public static int dividerPadding = 2130903233;
			
			// aapt resource value: 0x7f0400c2
			public static int dividerVertical = 2130903234;
			
			// aapt resource value: 0x7f0400c3
			public static int drawableBottomCompat = 2130903235;
			
			// aapt resource value: 0x7f0400c4
			public static int drawableEndCompat = 2130903236;
			
			// aapt resource value: 0x7f0400c5
			public static int drawableLeftCompat = 2130903237;
			
			// aapt resource value: 0x7f0400c6
			public static int drawableRightCompat = 2130903238;
			
			// aapt resource value: 0x7f0400c7
			public static int drawableSize = 2130903239;
			
			// aapt resource value: 0x7f0400c8
			public static int drawableStartCompat = 2130903240;
			
			// aapt resource value: 0x7f0400c9
			public static int drawableTint = 2130903241;
			
			// aapt resource value: 0x7f0400ca
			public static int drawableTintMode = 2130903242;
			
			// aapt resource value: 0x7f0400cb
			public static int drawableTopCompat = 2130903243;
			
			// aapt resource value: 0x7f0400cc
			public static int drawerArrowStyle = 2130903244;
			
			// aapt resource value: 0x7f0400cf
			public static int dropdownListPreferredItemHeight = 2130903247;
			
			// aapt resource value: 0x7f0400cd
			public static int dropDownListViewStyle = 2130903245;
			
			// aapt resource value: 0x7f0400ce
			public static int dropShadow = 2130903246;
			
			// aapt resource value: 0x7f0400d0
			public static int editTextBackground = 2130903248;
			
			// aapt resource value: 0x7f0400d1
			public static int editTextColor = 2130903249;
			
			// aapt resource value: 0x7f0400d2
			public static int editTextStyle = 2130903250;
			
			// aapt resource value: 0x7f0400d3
			public static int elevation = 2130903251;
			
			// aapt resource value: 0x7f0400d4
			public static int enforceMaterialTheme = 2130903252;
			
			// aapt resource value: 0x7f0400d5
			public static int enforceTextAppearance = 2130903253;
			
			// aapt resource value: 0x7f0400d6
			public static int errorColor = 2130903254;
			
			// aapt resource value: 0x7f0400d7
			public static int errorEnabled = 2130903255;
			
			// aapt resource value: 0x7f0400d8
			public static int errorTextAppearance = 2130903256;
			
			// aapt resource value: 0x7f0400d9
			public static int expandActivityOverflowButtonDrawable = 2130903257;
			
			// aapt resource value: 0x7f0400da
			public static int expanded = 2130903258;
			
			// aapt resource value: 0x7f0400db
			public static int expandedTitleGravity = 2130903259;
			
			// aapt resource value: 0x7f0400dc
			public static int expandedTitleMargin = 2130903260;
			
			// aapt resource value: 0x7f0400dd
			public static int expandedTitleMarginBottom = 2130903261;
			
			// aapt resource value: 0x7f0400de
			public static int expandedTitleMarginEnd = 2130903262;
			
			// aapt resource value: 0x7f0400df
			public static int expandedTitleMarginStart = 2130903263;
			
			// aapt resource value: 0x7f0400e0
			public static int expandedTitleMarginTop = 2130903264;
			
			// aapt resource value: 0x7f0400e1
			public static int expandedTitleTextAppearance = 2130903265;
			
			// aapt resource value: 0x7f0400e2
			public static int fabAlignmentMode = 2130903266;
			
			// aapt resource value: 0x7f0400e3
			public static int fabCradleMargin = 2130903267;
			
			// aapt resource value: 0x7f0400e4
			public static int fabCradleRoundedCornerRadius = 2130903268;
			
			// aapt resource value: 0x7f0400e5
			public static int fabCradleVerticalOffset = 2130903269;
			
			// aapt resource value: 0x7f0400e6
			public static int fabCustomSize = 2130903270;
			
			// aapt resource value: 0x7f0400e7
			public static int fabSize = 2130903271;
			
			// aapt resource value: 0x7f0400e8
			public static int fastScrollEnabled = 2130903272;
			
			// aapt resource value: 0x7f0400e9
			public static int fastScrollHorizontalThumbDrawable = 2130903273;
			
			// aapt resource value: 0x7f0400ea
			public static int fastScrollHorizontalTrackDrawable = 2130903274;
			
			// aapt resource value: 0x7f0400eb
			public static int fastScrollVerticalThumbDrawable = 2130903275;
			
			// aapt resource value: 0x7f0400ec
			public static int fastScrollVerticalTrackDrawable = 2130903276;
			
			// aapt resource value: 0x7f0400ed
			public static int firstBaselineToTopHeight = 2130903277;
			
			// aapt resource value: 0x7f0400ee
			public static int floatingActionButtonStyle = 2130903278;
			
			// aapt resource value: 0x7f0400ef
			public static int flyoutCornerRadiusTop = 2130903279;
			
			// aapt resource value: 0x7f0400f0
			public static int font = 2130903280;
			
			// aapt resource value: 0x7f0400f1
			public static int fontFamily = 2130903281;
			
			// aapt resource value: 0x7f0400f2
			public static int fontProviderAuthority = 2130903282;
			
			// aapt resource value: 0x7f0400f3
			public static int fontProviderCerts = 2130903283;
			
			// aapt resource value: 0x7f0400f4
			public static int fontProviderFetchStrategy = 2130903284;
			
			// aapt resource value: 0x7f0400f5
			public static int fontProviderFetchTimeout = 2130903285;
			
			// aapt resource value: 0x7f0400f6
			public static int fontProviderPackage = 2130903286;
			
			// aapt resource value: 0x7f0400f7
			public static int fontProviderQuery = 2130903287;
			
			// aapt resource value: 0x7f0400f8
			public static int fontStyle = 2130903288;
			
			// aapt resource value: 0x7f0400f9
			public static int fontVariationSettings = 2130903289;
			
			// aapt resource value: 0x7f0400fa
			public static int fontWeight = 2130903290;
			
			// aapt resource value: 0x7f0400fb
			public static int foregroundInsidePadding = 2130903291;
			
			// aapt resource value: 0x7f0400fc
			public static int gapBetweenBars = 2130903292;
			
			// aapt resource value: 0x7f0400fd
			public static int goIcon = 2130903293;
			
			// aapt resource value: 0x7f0400fe
			public static int headerLayout = 2130903294;
			
			// aapt resource value: 0x7f0400ff
			public static int height = 2130903295;
			
			// aapt resource value: 0x7f040100
			public static int helperText = 2130903296;
			
			// aapt resource value: 0x7f040101
			public static int helperTextEnabled = 2130903297;
			
			// aapt resource value: 0x7f040102
			public static int helperTextTextAppearance = 2130903298;
			
			// aapt resource value: 0x7f040103
			public static int heroButtonBackgroundColor = 2130903299;
			
			// aapt resource value: 0x7f040104
			public static int heroButtonBorderColor = 2130903300;
			
			// aapt resource value: 0x7f040105
			public static int heroButtonBorderWidth = 2130903301;
			
			// aapt resource value: 0x7f040106
			public static int heroButtonCornerRadius = 2130903302;
			
			// aapt resource value: 0x7f040107
			public static int heroButtonDropShadow = 2130903303;
			
			// aapt resource value: 0x7f040108
			public static int heroButtonForegroundColor = 2130903304;
			
			// aapt resource value: 0x7f040109
			public static int heroButtonPreferredWidth = 2130903305;
			
			// aapt resource value: 0x7f04010a
			public static int heroColor = 2130903306;
			
			// aapt resource value: 0x7f04010b
			public static int hideMotionSpec = 2130903307;
			
			// aapt resource value: 0x7f04010c
			public static int hideOnContentScroll = 2130903308;
			
			// aapt resource value: 0x7f04010d
			public static int hideOnScroll = 2130903309;
			
			// aapt resource value: 0x7f04010e
			public static int hintAnimationEnabled = 2130903310;
			
			// aapt resource value: 0x7f04010f
			public static int hintEnabled = 2130903311;
			
			// aapt resource value: 0x7f040110
			public static int hintTextAppearance = 2130903312;
			
			// aapt resource value: 0x7f040111
			public static int homeAsUpIndicator = 2130903313;
			
			// aapt resource value: 0x7f040112
			public static int homeLayout = 2130903314;
			
			// aapt resource value: 0x7f040113
			public static int hoveredFocusedTranslationZ = 2130903315;
			
			// aapt resource value: 0x7f040114
			public static int icon = 2130903316;
			
			// aapt resource value: 0x7f040115
			public static int iconEndPadding = 2130903317;
			
			// aapt resource value: 0x7f040116
			public static int iconGravity = 2130903318;
			
			// aapt resource value: 0x7f04011c
			public static int iconifiedByDefault = 2130903324;
			
			// aapt resource value: 0x7f040117
			public static int iconPadding = 2130903319;
			
			// aapt resource value: 0x7f040118
			public static int iconSize = 2130903320;
			
			// aapt resource value: 0x7f040119
			public static int iconStartPadding = 2130903321;
			
			// aapt resource value: 0x7f04011a
			public static int iconTint = 2130903322;
			
			// aapt resource value: 0x7f04011b
			public static int iconTintMode = 2130903323;
			
			// aapt resource value: 0x7f04011d
			public static int imageButtonStyle = 2130903325;
			
			// aapt resource value: 0x7f04011e
			public static int imageCardMarginEnd = 2130903326;
			
			// aapt resource value: 0x7f04011f
			public static int imageCardMarginStart = 2130903327;
			
			// aapt resource value: 0x7f040120
			public static int imageCardMarginTop = 2130903328;
			
			// aapt resource value: 0x7f040121
			public static int inAppNotificationCornerRadius = 2130903329;
			
			// aapt resource value: 0x7f040122
			public static int inAppNotificationMaxLines = 2130903330;
			
			// aapt resource value: 0x7f040123
			public static int inAppNotificationMinHeight = 2130903331;
			
			// aapt resource value: 0x7f040124
			public static int inAppNotificationPreferredWidth = 2130903332;
			
			// aapt resource value: 0x7f040125
			public static int indeterminateProgressStyle = 2130903333;
			
			// aapt resource value: 0x7f040126
			public static int initialActivityCount = 2130903334;
			
			// aapt resource value: 0x7f040127
			public static int insetForeground = 2130903335;
			
			// aapt resource value: 0x7f040128
			public static int isLightTheme = 2130903336;
			
			// aapt resource value: 0x7f040129
			public static int itemBackground = 2130903337;
			
			// aapt resource value: 0x7f04012a
			public static int itemHorizontalPadding = 2130903338;
			
			// aapt resource value: 0x7f04012b
			public static int itemHorizontalTranslationEnabled = 2130903339;
			
			// aapt resource value: 0x7f04012c
			public static int itemIconPadding = 2130903340;
			
			// aapt resource value: 0x7f04012d
			public static int itemIconSize = 2130903341;
			
			// aapt resource value: 0x7f04012e
			public static int itemIconTint = 2130903342;
			
			// aapt resource value: 0x7f04012f
			public static int itemPadding = 2130903343;
			
			// aapt resource value: 0x7f040130
			public static int itemSpacing = 2130903344;
			
			// aapt resource value: 0x7f040131
			public static int itemTextAppearance = 2130903345;
			
			// aapt resource value: 0x7f040132
			public static int itemTextAppearanceActive = 2130903346;
			
			// aapt resource value: 0x7f040133
			public static int itemTextAppearanceInactive = 2130903347;
			
			// aapt resource value: 0x7f040134
			public static int itemTextColor = 2130903348;
			
			// aapt resource value: 0x7f040135
			public static int keylines = 2130903349;
			
			// aapt resource value: 0x7f040136
			public static int labelVisibilityMode = 2130903350;
			
			// aapt resource value: 0x7f040137
			public static int lastBaselineToBottomHeight = 2130903351;
			
			// aapt resource value: 0x7f040138
			public static int layout = 2130903352;
			
			// aapt resource value: 0x7f040139
			public static int layoutManager = 2130903353;
			
			// aapt resource value: 0x7f04013a
			public static int layout_anchor = 2130903354;
			
			// aapt resource value: 0x7f04013b
			public static int layout_anchorGravity = 2130903355;
			
			// aapt resource value: 0x7f04013c
			public static int layout_behavior = 2130903356;
			
			// aapt resource value: 0x7f04013d
			public static int layout_collapseMode = 2130903357;
			
			// aapt resource value: 0x7f04013e
			public static int layout_collapseParallaxMultiplier = 2130903358;
			
			// aapt resource value: 0x7f04013f
			public static int layout_dodgeInsetEdges = 2130903359;
			
			// aapt resource value: 0x7f040140
			public static int layout_insetEdge = 2130903360;
			
			// aapt resource value: 0x7f040141
			public static int layout_keyline = 2130903361;
			
			// aapt resource value: 0x7f040142
			public static int layout_scrollFlags = 2130903362;
			
			// aapt resource value: 0x7f040143
			public static int layout_scrollInterpolator = 2130903363;
			
			// aapt resource value: 0x7f040144
			public static int liftOnScroll = 2130903364;
			
			// aapt resource value: 0x7f040145
			public static int lineHeight = 2130903365;
			
			// aapt resource value: 0x7f040146
			public static int lineSpacing = 2130903366;
			
			// aapt resource value: 0x7f040147
			public static int linkButtonForegroundColor = 2130903367;
			
			// aapt resource value: 0x7f040148
			public static int listChoiceBackgroundIndicator = 2130903368;
			
			// aapt resource value: 0x7f040149
			public static int listChoiceIndicatorMultipleAnimated = 2130903369;
			
			// aapt resource value: 0x7f04014a
			public static int listChoiceIndicatorSingleAnimated = 2130903370;
			
			// aapt resource value: 0x7f04014b
			public static int listDividerAlertDialog = 2130903371;
			
			// aapt resource value: 0x7f04014c
			public static int listItemLayout = 2130903372;
			
			// aapt resource value: 0x7f04014d
			public static int listLayout = 2130903373;
			
			// aapt resource value: 0x7f04014e
			public static int listMenuViewStyle = 2130903374;
			
			// aapt resource value: 0x7f04014f
			public static int listPopupWindowStyle = 2130903375;
			
			// aapt resource value: 0x7f040150
			public static int listPreferredItemHeight = 2130903376;
			
			// aapt resource value: 0x7f040151
			public static int listPreferredItemHeightLarge = 2130903377;
			
			// aapt resource value: 0x7f040152
			public static int listPreferredItemHeightSmall = 2130903378;
			
			// aapt resource value: 0x7f040153
			public static int listPreferredItemPaddingEnd = 2130903379;
			
			// aapt resource value: 0x7f040154
			public static int listPreferredItemPaddingLeft = 2130903380;
			
			// aapt resource value: 0x7f040155
			public static int listPreferredItemPaddingRight = 2130903381;
			
			// aapt resource value: 0x7f040156
			public static int listPreferredItemPaddingStart = 2130903382;
			
			// aapt resource value: 0x7f040157
			public static int logo = 2130903383;
			
			// aapt resource value: 0x7f040158
			public static int logoDescription = 2130903384;
			
			// aapt resource value: 0x7f040159
			public static int materialButtonStyle = 2130903385;
			
			// aapt resource value: 0x7f04015a
			public static int materialCardViewStyle = 2130903386;
			
			// aapt resource value: 0x7f04015b
			public static int maxActionInlineWidth = 2130903387;
			
			// aapt resource value: 0x7f04015c
			public static int maxButtonHeight = 2130903388;
			
			// aapt resource value: 0x7f04015d
			public static int maxImageSize = 2130903389;
			
			// aapt resource value: 0x7f04015e
			public static int measureWithLargestChild = 2130903390;
			
			// aapt resource value: 0x7f04015f
			public static int menu = 2130903391;
			
			// aapt resource value: 0x7f040160
			public static int miscColor = 2130903392;
			
			// aapt resource value: 0x7f040161
			public static int miscVariant1Color = 2130903393;
			
			// aapt resource value: 0x7f040162
			public static int multiChoiceItemLayout = 2130903394;
			
			// aapt resource value: 0x7f040163
			public static int navigationContentDescription = 2130903395;
			
			// aapt resource value: 0x7f040164
			public static int navigationIcon = 2130903396;
			
			// aapt resource value: 0x7f040165
			public static int navigationMode = 2130903397;
			
			// aapt resource value: 0x7f040166
			public static int navigationViewStyle = 2130903398;
			
			// aapt resource value: 0x7f040167
			public static int numericModifiers = 2130903399;
			
			// aapt resource value: 0x7f040168
			public static int onBackgroundColor = 2130903400;
			
			// aapt resource value: 0x7f040169
			public static int onBackgroundVariant1Color = 2130903401;
			
			// aapt resource value: 0x7f04016a
			public static int onBackgroundVariant2Color = 2130903402;
			
			// aapt resource value: 0x7f04016b
			public static int onBackgroundVariant3Color = 2130903403;
			
			// aapt resource value: 0x7f04016c
			public static int onBackgroundVariant4Color = 2130903404;
			
			// aapt resource value: 0x7f04016d
			public static int onDisablingColor = 2130903405;
			
			// aapt resource value: 0x7f04016e
			public static int onErrorColor = 2130903406;
			
			// aapt resource value: 0x7f04016f
			public static int onHeroColor = 2130903407;
			
			// aapt resource value: 0x7f040170
			public static int onMiscColor = 2130903408;
			
			// aapt resource value: 0x7f040171
			public static int onMiscVariant1Color = 2130903409;
			
			// aapt resource value: 0x7f040172
			public static int onPrimaryColor = 2130903410;
			
			// aapt resource value: 0x7f040173
			public static int onPrimaryVariantColor = 2130903411;
			
			// aapt resource value: 0x7f040174
			public static int onSecondaryColor = 2130903412;
			
			// aapt resource value: 0x7f040175
			public static int onSuccessColor = 2130903413;
			
			// aapt resource value: 0x7f040176
			public static int onSurfaceColor = 2130903414;
			
			// aapt resource value: 0x7f040177
			public static int onSurfaceVariant11Color = 2130903415;
			
			// aapt resource value: 0x7f040178
			public static int onSurfaceVariant1Color = 2130903416;
			
			// aapt resource value: 0x7f040179
			public static int onSurfaceVariant2Color = 2130903417;
			
			// aapt resource value: 0x7f04017a
			public static int onSurfaceVariant3Color = 2130903418;
			
			// aapt resource value: 0x7f04017b
			public static int onSurfaceVariant4Color = 2130903419;
			
			// aapt resource value: 0x7f04017c
			public static int onSurfaceVariant5Color = 2130903420;
			
			// aapt resource value: 0x7f04017d
			public static int onSurfaceVariant6Color = 2130903421;
			
			// aapt resource value: 0x7f04017e
			public static int onSurfaceVariant7Color = 2130903422;
			
			// aapt resource value: 0x7f04017f
			public static int onSurfaceVariant8Color = 2130903423;
			
			// aapt resource value: 0x7f040180
			public static int onSurfaceVariant9Color = 2130903424;
			
			// aapt resource value: 0x7f040181
			public static int onTertiaryColor = 2130903425;
			
			// aapt resource value: 0x7f040182
			public static int orderBarDropShadow = 2130903426;
			
			// aapt resource value: 0x7f040183
			public static int overlapAnchor = 2130903427;
			
			// aapt resource value: 0x7f040184
			public static int paddingBottomNoButtons = 2130903428;
			
			// aapt resource value: 0x7f040185
			public static int paddingEnd = 2130903429;
			
			// aapt resource value: 0x7f040186
			public static int paddingStart = 2130903430;
			
			// aapt resource value: 0x7f040187
			public static int paddingTopNoTitle = 2130903431;
			
			// aapt resource value: 0x7f040188
			public static int panelBackground = 2130903432;
			
			// aapt resource value: 0x7f040189
			public static int panelMenuListTheme = 2130903433;
			
			// aapt resource value: 0x7f04018a
			public static int panelMenuListWidth = 2130903434;
			
			// aapt resource value: 0x7f04018b
			public static int passwordToggleContentDescription = 2130903435;
			
			// aapt resource value: 0x7f04018c
			public static int passwordToggleDrawable = 2130903436;
			
			// aapt resource value: 0x7f04018d
			public static int passwordToggleEnabled = 2130903437;
			
			// aapt resource value: 0x7f04018e
			public static int passwordToggleTint = 2130903438;
			
			// aapt resource value: 0x7f04018f
			public static int passwordToggleTintMode = 2130903439;
			
			// aapt resource value: 0x7f040190
			public static int popupMenuStyle = 2130903440;
			
			// aapt resource value: 0x7f040191
			public static int popupTheme = 2130903441;
			
			// aapt resource value: 0x7f040192
			public static int popupWindowStyle = 2130903442;
			
			// aapt resource value: 0x7f040193
			public static int preserveIconSpacing = 2130903443;
			
			// aapt resource value: 0x7f040194
			public static int pressedTranslationZ = 2130903444;
			
			// aapt resource value: 0x7f040195
			public static int primaryButtonBackgroundColor = 2130903445;
			
			// aapt resource value: 0x7f040196
			public static int primaryButtonBorderColor = 2130903446;
			
			// aapt resource value: 0x7f040197
			public static int primaryButtonBorderWidth = 2130903447;
			
			// aapt resource value: 0x7f040198
			public static int primaryButtonCornerRadius = 2130903448;
			
			// aapt resource value: 0x7f040199
			public static int primaryButtonDisabledBackgroundColor = 2130903449;
			
			// aapt resource value: 0x7f04019a
			public static int primaryButtonDropShadow = 2130903450;
			
			// aapt resource value: 0x7f04019b
			public static int primaryButtonForegroundColor = 2130903451;
			
			// aapt resource value: 0x7f04019c
			public static int primaryButtonPreferredWidth = 2130903452;
			
			// aapt resource value: 0x7f04019d
			public static int primaryColor = 2130903453;
			
			// aapt resource value: 0x7f04019e
			public static int primaryVariantColor = 2130903454;
			
			// aapt resource value: 0x7f04019f
			public static int progressBarPadding = 2130903455;
			
			// aapt resource value: 0x7f0401a0
			public static int progressBarStyle = 2130903456;
			
			// aapt resource value: 0x7f0401a1
			public static int queryBackground = 2130903457;
			
			// aapt resource value: 0x7f0401a2
			public static int queryHint = 2130903458;
			
			// aapt resource value: 0x7f0401a3
			public static int radioButtonStyle = 2130903459;
			
			// aapt resource value: 0x7f0401a4
			public static int ratingBarStyle = 2130903460;
			
			// aapt resource value: 0x7f0401a5
			public static int ratingBarStyleIndicator = 2130903461;
			
			// aapt resource value: 0x7f0401a6
			public static int ratingBarStyleSmall = 2130903462;
			
			// aapt resource value: 0x7f0401a7
			public static int recyclerViewStyle = 2130903463;
			
			// aapt resource value: 0x7f0401a8
			public static int reverseLayout = 2130903464;
			
			// aapt resource value: 0x7f0401a9
			public static int rippleColor = 2130903465;
			
			// aapt resource value: 0x7f0401aa
			public static int scrimAnimationDuration = 2130903466;
			
			// aapt resource value: 0x7f0401ab
			public static int scrimBackground = 2130903467;
			
			// aapt resource value: 0x7f0401ac
			public static int scrimVisibleHeightTrigger = 2130903468;
			
			// aapt resource value: 0x7f0401ad
			public static int searchHintIcon = 2130903469;
			
			// aapt resource value: 0x7f0401ae
			public static int searchIcon = 2130903470;
			
			// aapt resource value: 0x7f0401af
			public static int searchViewStyle = 2130903471;
			
			// aapt resource value: 0x7f0401b0
			public static int secondaryButtonBackgroundColor = 2130903472;
			
			// aapt resource value: 0x7f0401b1
			public static int secondaryButtonBorderColor = 2130903473;
			
			// aapt resource value: 0x7f0401b2
			public static int secondaryButtonBorderWidth = 2130903474;
			
			// aapt resource value: 0x7f0401b3
			public static int secondaryButtonCornerRadius = 2130903475;
			
			// aapt resource value: 0x7f0401b4
			public static int secondaryButtonDropShadow = 2130903476;
			
			// aapt resource value: 0x7f0401b5
			public static int secondaryButtonForegroundColor = 2130903477;
			
			// aapt resource value: 0x7f0401b6
			public static int secondaryButtonPreferredWidth = 2130903478;
			
			// aapt resource value: 0x7f0401b7
			public static int secondaryColor = 2130903479;
			
			// aapt resource value: 0x7f0401b8
			public static int seekBarStyle = 2130903480;
			
			// aapt resource value: 0x7f0401b9
			public static int selectableItemBackground = 2130903481;
			
			// aapt resource value: 0x7f0401ba
			public static int selectableItemBackgroundBorderless = 2130903482;
			
			// aapt resource value: 0x7f0401bb
			public static int showAsAction = 2130903483;
			
			// aapt resource value: 0x7f0401bc
			public static int showDividers = 2130903484;
			
			// aapt resource value: 0x7f0401bd
			public static int showMotionSpec = 2130903485;
			
			// aapt resource value: 0x7f0401be
			public static int showText = 2130903486;
			
			// aapt resource value: 0x7f0401bf
			public static int showTitle = 2130903487;
			
			// aapt resource value: 0x7f0401c0
			public static int singleChoiceItemLayout = 2130903488;
			
			// aapt resource value: 0x7f0401c1
			public static int singleLine = 2130903489;
			
			// aapt resource value: 0x7f0401c2
			public static int singleSelection = 2130903490;
			
			// aapt resource value: 0x7f0401c3
			public static int snackbarButtonStyle = 2130903491;
			
			// aapt resource value: 0x7f0401c4
			public static int snackbarStyle = 2130903492;
			
			// aapt resource value: 0x7f0401c5
			public static int spanCount = 2130903493;
			
			// aapt resource value: 0x7f0401c6
			public static int specialOfferCardButtonsDividerWidth = 2130903494;
			
			// aapt resource value: 0x7f0401c7
			public static int specialOfferCardCornerRadius = 2130903495;
			
			// aapt resource value: 0x7f0401c8
			public static int specialOfferCardDropShadow = 2130903496;
			
			// aapt resource value: 0x7f0401c9
			public static int specialOfferCardOutlineWidth = 2130903497;
			
			// aapt resource value: 0x7f0401ca
			public static int spinBars = 2130903498;
			
			// aapt resource value: 0x7f0401cb
			public static int spinnerDropDownItemStyle = 2130903499;
			
			// aapt resource value: 0x7f0401cc
			public static int spinnerStyle = 2130903500;
			
			// aapt resource value: 0x7f0401cd
			public static int splitTrack = 2130903501;
			
			// aapt resource value: 0x7f0401ce
			public static int srcCompat = 2130903502;
			
			// aapt resource value: 0x7f0401cf
			public static int stackFromEnd = 2130903503;
			
			// aapt resource value: 0x7f0401d0
			public static int state_above_anchor = 2130903504;
			
			// aapt resource value: 0x7f0401d1
			public static int state_collapsed = 2130903505;
			
			// aapt resource value: 0x7f0401d2
			public static int state_collapsible = 2130903506;
			
			// aapt resource value: 0x7f0401d3
			public static int state_liftable = 2130903507;
			
			// aapt resource value: 0x7f0401d4
			public static int state_lifted = 2130903508;
			
			// aapt resource value: 0x7f0401d5
			public static int statusBarBackground = 2130903509;
			
			// aapt resource value: 0x7f0401d6
			public static int statusBarScrim = 2130903510;
			
			// aapt resource value: 0x7f0401d7
			public static int strokeColor = 2130903511;
			
			// aapt resource value: 0x7f0401d8
			public static int strokeWidth = 2130903512;
			
			// aapt resource value: 0x7f0401d9
			public static int subMenuArrow = 2130903513;
			
			// aapt resource value: 0x7f0401da
			public static int submitBackground = 2130903514;
			
			// aapt resource value: 0x7f0401db
			public static int subtitle = 2130903515;
			
			// aapt resource value: 0x7f0401dc
			public static int subtitleTextAppearance = 2130903516;
			
			// aapt resource value: 0x7f0401dd
			public static int subtitleTextColor = 2130903517;
			
			// aapt resource value: 0x7f0401de
			public static int subtitleTextStyle = 2130903518;
			
			// aapt resource value: 0x7f0401df
			public static int successColor = 2130903519;
			
			// aapt resource value: 0x7f0401e0
			public static int suggestionRowLayout = 2130903520;
			
			// aapt resource value: 0x7f0401e1
			public static int surfaceColor = 2130903521;
			
			// aapt resource value: 0x7f0401e2
			public static int surfaceVariant11Color = 2130903522;
			
			// aapt resource value: 0x7f0401e3
			public static int surfaceVariant1Color = 2130903523;
			
			// aapt resource value: 0x7f0401e4
			public static int surfaceVariant2Color = 2130903524;
			
			// aapt resource value: 0x7f0401e5
			public static int surfaceVariant3Color = 2130903525;
			
			// aapt resource value: 0x7f0401e6
			public static int surfaceVariant4Color = 2130903526;
			
			// aapt resource value: 0x7f0401e7
			public static int surfaceVariant5Color = 2130903527;
			
			// aapt resource value: 0x7f0401e8
			public static int surfaceVariant6Color = 2130903528;
			
			// aapt resource value: 0x7f0401e9
			public static int surfaceVariant7Color = 2130903529;
			
			// aapt resource value: 0x7f0401ea
			public static int surfaceVariant8Color = 2130903530;
			
			// aapt resource value: 0x7f0401eb
			public static int surfaceVariant9Color = 2130903531;
			
			// aapt resource value: 0x7f0401ec
			public static int switchMinWidth = 2130903532;
			
			// aapt resource value: 0x7f0401ed
			public static int switchPadding = 2130903533;
			
			// aapt resource value: 0x7f0401ee
			public static int switchStyle = 2130903534;
			
			// aapt resource value: 0x7f0401ef
			public static int switchTextAppearance = 2130903535;
			
			// aapt resource value: 0x7f0401f0
			public static int tabBackground = 2130903536;
			
			// aapt resource value: 0x7f0401f1
			public static int tabContentStart = 2130903537;
			
			// aapt resource value: 0x7f0401f2
			public static int tabGravity = 2130903538;
			
			// aapt resource value: 0x7f0401f3
			public static int tabIconTint = 2130903539;
			
			// aapt resource value: 0x7f0401f4
			public static int tabIconTintMode = 2130903540;
			
			// aapt resource value: 0x7f0401f5
			public static int tabIndicator = 2130903541;
			
			// aapt resource value: 0x7f0401f6
			public static int tabIndicatorAnimationDuration = 2130903542;
			
			// aapt resource value: 0x7f0401f7
			public static int tabIndicatorColor = 2130903543;
			
			// aapt resource value: 0x7f0401f8
			public static int tabIndicatorFullWidth = 2130903544;
			
			// aapt resource value: 0x7f0401f9
			public static int tabIndicatorGravity = 2130903545;
			
			// aapt resource value: 0x7f0401fa
			public static int tabIndicatorHeight = 2130903546;
			
			// aapt resource value: 0x7f0401fb
			public static int tabInlineLabel = 2130903547;
			
			// aapt resource value: 0x7f0401fc
			public static int tabMaxWidth = 2130903548;
			
			// aapt resource value: 0x7f0401fd
			public static int tabMinWidth = 2130903549;
			
			// aapt resource value: 0x7f0401fe
			public static int tabMode = 2130903550;
			
			// aapt resource value: 0x7f0401ff
			public static int tabPadding = 2130903551;
			
			// aapt resource value: 0x7f040200
			public static int tabPaddingBottom = 2130903552;
			
			// aapt resource value: 0x7f040201
			public static int tabPaddingEnd = 2130903553;
			
			// aapt resource value: 0x7f040202
			public static int tabPaddingStart = 2130903554;
			
			// aapt resource value: 0x7f040203
			public static int tabPaddingTop = 2130903555;
			
			// aapt resource value: 0x7f040204
			public static int tabRippleColor = 2130903556;
			
			// aapt resource value: 0x7f040205
			public static int tabSelectedTextColor = 2130903557;
			
			// aapt resource value: 0x7f040206
			public static int tabStyle = 2130903558;
			
			// aapt resource value: 0x7f040207
			public static int tabTextAppearance = 2130903559;
			
			// aapt resource value: 0x7f040208
			public static int tabTextColor = 2130903560;
			
			// aapt resource value: 0x7f040209
			public static int tabUnboundedRipple = 2130903561;
			
			// aapt resource value: 0x7f04020a
			public static int tertiaryButtonBackgroundColor = 2130903562;
			
			// aapt resource value: 0x7f04020b
			public static int tertiaryButtonBorderColor = 2130903563;
			
			// aapt resource value: 0x7f04020c
			public static int tertiaryButtonBorderWidth = 2130903564;
			
			// aapt resource value: 0x7f04020d
			public static int tertiaryButtonCornerRadius = 2130903565;
			
			// aapt resource value: 0x7f04020e
			public static int tertiaryButtonDropShadow = 2130903566;
			
			// aapt resource value: 0x7f04020f
			public static int tertiaryButtonForegroundColor = 2130903567;
			
			// aapt resource value: 0x7f040210
			public static int tertiaryButtonPreferredWidth = 2130903568;
			
			// aapt resource value: 0x7f040211
			public static int tertiaryColor = 2130903569;
			
			// aapt resource value: 0x7f040212
			public static int textAllCaps = 2130903570;
			
			// aapt resource value: 0x7f040213
			public static int textAppearanceBody1 = 2130903571;
			
			// aapt resource value: 0x7f040214
			public static int textAppearanceBody2 = 2130903572;
			
			// aapt resource value: 0x7f040215
			public static int textAppearanceButton = 2130903573;
			
			// aapt resource value: 0x7f040216
			public static int textAppearanceCaption = 2130903574;
			
			// aapt resource value: 0x7f040217
			public static int textAppearanceHeadline1 = 2130903575;
			
			// aapt resource value: 0x7f040218
			public static int textAppearanceHeadline2 = 2130903576;
			
			// aapt resource value: 0x7f040219
			public static int textAppearanceHeadline3 = 2130903577;
			
			// aapt resource value: 0x7f04021a
			public static int textAppearanceHeadline4 = 2130903578;
			
			// aapt resource value: 0x7f04021b
			public static int textAppearanceHeadline5 = 2130903579;
			
			// aapt resource value: 0x7f04021c
			public static int textAppearanceHeadline6 = 2130903580;
			
			// aapt resource value: 0x7f04021d
			public static int textAppearanceLargePopupMenu = 2130903581;
			
			// aapt resource value: 0x7f04021e
			public static int textAppearanceListItem = 2130903582;
			
			// aapt resource value: 0x7f04021f
			public static int textAppearanceListItemSecondary = 2130903583;
			
			// aapt resource value: 0x7f040220
			public static int textAppearanceListItemSmall = 2130903584;
			
			// aapt resource value: 0x7f040221
			public static int textAppearanceOverline = 2130903585;
			
			// aapt resource value: 0x7f040222
			public static int textAppearancePopupMenuHeader = 2130903586;
			
			// aapt resource value: 0x7f040223
			public static int textAppearanceSearchResultSubtitle = 2130903587;
			
			// aapt resource value: 0x7f040224
			public static int textAppearanceSearchResultTitle = 2130903588;
			
			// aapt resource value: 0x7f040225
			public static int textAppearanceSmallPopupMenu = 2130903589;
			
			// aapt resource value: 0x7f040226
			public static int textAppearanceSubtitle1 = 2130903590;
			
			// aapt resource value: 0x7f040227
			public static int textAppearanceSubtitle2 = 2130903591;
			
			// aapt resource value: 0x7f040228
			public static int textColorAlertDialogListItem = 2130903592;
			
			// aapt resource value: 0x7f040229
			public static int textColorSearchUrl = 2130903593;
			
			// aapt resource value: 0x7f04022a
			public static int textEndPadding = 2130903594;
			
			// aapt resource value: 0x7f04022b
			public static int textInputStyle = 2130903595;
			
			// aapt resource value: 0x7f04022c
			public static int textLocale = 2130903596;
			
			// aapt resource value: 0x7f04022d
			public static int textStartPadding = 2130903597;
			
			// aapt resource value: 0x7f04022e
			public static int theme = 2130903598;
			
			// aapt resource value: 0x7f04022f
			public static int thickness = 2130903599;
			
			// aapt resource value: 0x7f040230
			public static int thumbTextPadding = 2130903600;
			
			// aapt resource value: 0x7f040231
			public static int thumbTint = 2130903601;
			
			// aapt resource value: 0x7f040232
			public static int thumbTintMode = 2130903602;
			
			// aapt resource value: 0x7f040233
			public static int tickMark = 2130903603;
			
			// aapt resource value: 0x7f040234
			public static int tickMarkTint = 2130903604;
			
			// aapt resource value: 0x7f040235
			public static int tickMarkTintMode = 2130903605;
			
			// aapt resource value: 0x7f040236
			public static int tint = 2130903606;
			
			// aapt resource value: 0x7f040237
			public static int tintMode = 2130903607;
			
			// aapt resource value: 0x7f040238
			public static int title = 2130903608;
			
			// aapt resource value: 0x7f040239
			public static int titleEnabled = 2130903609;
			
			// aapt resource value: 0x7f04023a
			public static int titleMargin = 2130903610;
			
			// aapt resource value: 0x7f04023b
			public static int titleMarginBottom = 2130903611;
			
			// aapt resource value: 0x7f04023c
			public static int titleMarginEnd = 2130903612;
			
			// aapt resource value: 0x7f04023f
			public static int titleMargins = 2130903615;
			
			// aapt resource value: 0x7f04023d
			public static int titleMarginStart = 2130903613;
			
			// aapt resource value: 0x7f04023e
			public static int titleMarginTop = 2130903614;
			
			// aapt resource value: 0x7f040240
			public static int titleTextAppearance = 2130903616;
			
			// aapt resource value: 0x7f040241
			public static int titleTextColor = 2130903617;
			
			// aapt resource value: 0x7f040242
			public static int titleTextStyle = 2130903618;
			
			// aapt resource value: 0x7f040243
			public static int toolbarId = 2130903619;
			
			// aapt resource value: 0x7f040244
			public static int toolbarNavigationButtonStyle = 2130903620;
			
			// aapt resource value: 0x7f040245
			public static int toolbarStyle = 2130903621;
			
			// aapt resource value: 0x7f040246
			public static int tooltipForegroundColor = 2130903622;
			
			// aapt resource value: 0x7f040247
			public static int tooltipFrameBackground = 2130903623;
			
			// aapt resource value: 0x7f040248
			public static int tooltipText = 2130903624;
			
			// aapt resource value: 0x7f040249
			public static int topBarShadow = 2130903625;
			
			// aapt resource value: 0x7f04024a
			public static int track = 2130903626;
			
			// aapt resource value: 0x7f04024b
			public static int trackTint = 2130903627;
			
			// aapt resource value: 0x7f04024c
			public static int trackTintMode = 2130903628;
			
			// aapt resource value: 0x7f04024d
			public static int ttcIndex = 2130903629;
			
			// aapt resource value: 0x7f04024e
			public static int typeScaleStyleBody1AllCaps = 2130903630;
			
			// aapt resource value: 0x7f04024f
			public static int typeScaleStyleBody1Font = 2130903631;
			
			// aapt resource value: 0x7f040250
			public static int typeScaleStyleBody1FontSize = 2130903632;
			
			// aapt resource value: 0x7f040251
			public static int typeScaleStyleBody1LetterSpacing = 2130903633;
			
			// aapt resource value: 0x7f040252
			public static int typeScaleStyleBody1LineHeightMultiplier = 2130903634;
			
			// aapt resource value: 0x7f040253
			public static int typeScaleStyleBody2AllCaps = 2130903635;
			
			// aapt resource value: 0x7f040254
			public static int typeScaleStyleBody2Font = 2130903636;
			
			// aapt resource value: 0x7f040255
			public static int typeScaleStyleBody2FontSize = 2130903637;
			
			// aapt resource value: 0x7f040256
			public static int typeScaleStyleBody2LetterSpacing = 2130903638;
			
			// aapt resource value: 0x7f040257
			public static int typeScaleStyleBody2LineHeightMultiplier = 2130903639;
			
			// aapt resource value: 0x7f040258
			public static int typeScaleStyleButtonAllCaps = 2130903640;
			
			// aapt resource value: 0x7f040259
			public static int typeScaleStyleButtonFont = 2130903641;
			
			// aapt resource value: 0x7f04025a
			public static int typeScaleStyleButtonFontSize = 2130903642;
			
			// aapt resource value: 0x7f04025b
			public static int typeScaleStyleButtonLetterSpacing = 2130903643;
			
			// aapt resource value: 0x7f04025c
			public static int typeScaleStyleButtonLineHeightMultiplier = 2130903644;
			
			// aapt resource value: 0x7f04025d
			public static int typeScaleStyleCaptionAllCaps = 2130903645;
			
			// aapt resource value: 0x7f04025e
			public static int typeScaleStyleCaptionFont = 2130903646;
			
			// aapt resource value: 0x7f04025f
			public static int typeScaleStyleCaptionFontSize = 2130903647;
			
			// aapt resource value: 0x7f040260
			public static int typeScaleStyleCaptionLetterSpacing = 2130903648;
			
			// aapt resource value: 0x7f040261
			public static int typeScaleStyleCaptionLineHeightMultiplier = 2130903649;
			
			// aapt resource value: 0x7f040262
			public static int typeScaleStyleH1HeadlineAllCaps = 2130903650;
			
			// aapt resource value: 0x7f040263
			public static int typeScaleStyleH1HeadlineFont = 2130903651;
			
			// aapt resource value: 0x7f040264
			public static int typeScaleStyleH1HeadlineFontSize = 2130903652;
			
			// aapt resource value: 0x7f040265
			public static int typeScaleStyleH1HeadlineLetterSpacing = 2130903653;
			
			// aapt resource value: 0x7f040266
			public static int typeScaleStyleH1HeadlineLineHeightMultiplier = 2130903654;
			
			// aapt resource value: 0x7f040267
			public static int typeScaleStyleH2HeadlineAllCaps = 2130903655;
			
			// aapt resource value: 0x7f040268
			public static int typeScaleStyleH2HeadlineFont = 2130903656;
			
			// aapt resource value: 0x7f040269
			public static int typeScaleStyleH2HeadlineFontSize = 2130903657;
			
			// aapt resource value: 0x7f04026a
			public static int typeScaleStyleH2HeadlineLetterSpacing = 2130903658;
			
			// aapt resource value: 0x7f04026b
			public static int typeScaleStyleH2HeadlineLineHeightMultiplier = 2130903659;
			
			// aapt resource value: 0x7f04026c
			public static int typeScaleStyleH3HeadlineAllCaps = 2130903660;
			
			// aapt resource value: 0x7f04026d
			public static int typeScaleStyleH3HeadlineFont = 2130903661;
			
			// aapt resource value: 0x7f04026e
			public static int typeScaleStyleH3HeadlineFontSize = 2130903662;
			
			// aapt resource value: 0x7f04026f
			public static int typeScaleStyleH3HeadlineLetterSpacing = 2130903663;
			
			// aapt resource value: 0x7f040270
			public static int typeScaleStyleH3HeadlineLineHeightMultiplier = 2130903664;
			
			// aapt resource value: 0x7f040271
			public static int typeScaleStyleH4HeadlineAllCaps = 2130903665;
			
			// aapt resource value: 0x7f040272
			public static int typeScaleStyleH4HeadlineFont = 2130903666;
			
			// aapt resource value: 0x7f040273
			public static int typeScaleStyleH4HeadlineFontSize = 2130903667;
			
			// aapt resource value: 0x7f040274
			public static int typeScaleStyleH4HeadlineLetterSpacing = 2130903668;
			
			// aapt resource value: 0x7f040275
			public static int typeScaleStyleH4HeadlineLineHeightMultiplier = 2130903669;
			
			// aapt resource value: 0x7f040276
			public static int typeScaleStyleH5HeadlineAllCaps = 2130903670;
			
			// aapt resource value: 0x7f040277
			public static int typeScaleStyleH5HeadlineFont = 2130903671;
			
			// aapt resource value: 0x7f040278
			public static int typeScaleStyleH5HeadlineFontSize = 2130903672;
			
			// aapt resource value: 0x7f040279
			public static int typeScaleStyleH5HeadlineLetterSpacing = 2130903673;
			
			// aapt resource value: 0x7f04027a
			public static int typeScaleStyleH5HeadlineLineHeightMultiplier = 2130903674;
			
			// aapt resource value: 0x7f04027b
			public static int typeScaleStyleH6HeadlineAllCaps = 2130903675;
			
			// aapt resource value: 0x7f04027c
			public static int typeScaleStyleH6HeadlineFont = 2130903676;
			
			// aapt resource value: 0x7f04027d
			public static int typeScaleStyleH6HeadlineFontSize = 2130903677;
			
			// aapt resource value: 0x7f04027e
			public static int typeScaleStyleH6HeadlineLetterSpacing = 2130903678;
			
			// aapt resource value: 0x7f04027f
			public static int typeScaleStyleH6HeadlineLineHeightMultiplier = 2130903679;
			
			// aapt resource value: 0x7f040280
			public static int typeScaleStyleOverline1AllCaps = 2130903680;
			
			// aapt resource value: 0x7f040281
			public static int typeScaleStyleOverline1Font = 2130903681;
			
			// aapt resource value: 0x7f040282
			public static int typeScaleStyleOverline1FontSize = 2130903682;
			
			// aapt resource value: 0x7f040283
			public static int typeScaleStyleOverline1LetterSpacing = 2130903683;
			
			// aapt resource value: 0x7f040284
			public static int typeScaleStyleOverline1LineHeightMultiplier = 2130903684;
			
			// aapt resource value: 0x7f040285
			public static int typeScaleStyleOverline2AllCaps = 2130903685;
			
			// aapt resource value: 0x7f040286
			public static int typeScaleStyleOverline2Font = 2130903686;
			
			// aapt resource value: 0x7f040287
			public static int typeScaleStyleOverline2FontSize = 2130903687;
			
			// aapt resource value: 0x7f040288
			public static int typeScaleStyleOverline2LetterSpacing = 2130903688;
			
			// aapt resource value: 0x7f040289
			public static int typeScaleStyleOverline2LineHeightMultiplier = 2130903689;
			
			// aapt resource value: 0x7f04028a
			public static int typeScaleStyleStylizedHeadlineAllCaps = 2130903690;
			
			// aapt resource value: 0x7f04028b
			public static int typeScaleStyleStylizedHeadlineFont = 2130903691;
			
			// aapt resource value: 0x7f04028c
			public static int typeScaleStyleStylizedHeadlineFontSize = 2130903692;
			
			// aapt resource value: 0x7f04028d
			public static int typeScaleStyleStylizedHeadlineLetterSpacing = 2130903693;
			
			// aapt resource value: 0x7f04028e
			public static int typeScaleStyleStylizedHeadlineLineHeightMultiplier = 2130903694;
			
			// aapt resource value: 0x7f04028f
			public static int typeScaleStyleSubtitle1AllCaps = 2130903695;
			
			// aapt resource value: 0x7f040290
			public static int typeScaleStyleSubtitle1Font = 2130903696;
			
			// aapt resource value: 0x7f040291
			public static int typeScaleStyleSubtitle1FontSize = 2130903697;
			
			// aapt resource value: 0x7f040292
			public static int typeScaleStyleSubtitle1LetterSpacing = 2130903698;
			
			// aapt resource value: 0x7f040293
			public static int typeScaleStyleSubtitle1LineHeightMultiplier = 2130903699;
			
			// aapt resource value: 0x7f040294
			public static int typeScaleStyleSubtitle2AllCaps = 2130903700;
			
			// aapt resource value: 0x7f040295
			public static int typeScaleStyleSubtitle2Font = 2130903701;
			
			// aapt resource value: 0x7f040296
			public static int typeScaleStyleSubtitle2FontSize = 2130903702;
			
			// aapt resource value: 0x7f040297
			public static int typeScaleStyleSubtitle2LetterSpacing = 2130903703;
			
			// aapt resource value: 0x7f040298
			public static int typeScaleStyleSubtitle2LineHeightMultiplier = 2130903704;
			
			// aapt resource value: 0x7f040299
			public static int typeScaleStyleTagAllCaps = 2130903705;
			
			// aapt resource value: 0x7f04029a
			public static int typeScaleStyleTagFont = 2130903706;
			
			// aapt resource value: 0x7f04029b
			public static int typeScaleStyleTagFontSize = 2130903707;
			
			// aapt resource value: 0x7f04029c
			public static int typeScaleStyleTagLetterSpacing = 2130903708;
			
			// aapt resource value: 0x7f04029d
			public static int typeScaleStyleTagLineHeightMultiplier = 2130903709;
			
			// aapt resource value: 0x7f04029e
			public static int useCompatPadding = 2130903710;
			
			// aapt resource value: 0x7f04029f
			public static int viewInflaterClass = 2130903711;
			
			// aapt resource value: 0x7f0402a0
			public static int voiceIcon = 2130903712;
			
			// aapt resource value: 0x7f0402a1
			public static int windowActionBar = 2130903713;
			
			// aapt resource value: 0x7f0402a2
			public static int windowActionBarOverlay = 2130903714;
			
			// aapt resource value: 0x7f0402a3
			public static int windowActionModeOverlay = 2130903715;
			
			// aapt resource value: 0x7f0402a4
			public static int windowFixedHeightMajor = 2130903716;
			
			// aapt resource value: 0x7f0402a5
			public static int windowFixedHeightMinor = 2130903717;
			
			// aapt resource value: 0x7f0402a6
			public static int windowFixedWidthMajor = 2130903718;
			
			// aapt resource value: 0x7f0402a7
			public static int windowFixedWidthMinor = 2130903719;
			
			// aapt resource value: 0x7f0402a8
			public static int windowMinWidthMajor = 2130903720;
			
			// aapt resource value: 0x7f0402a9
			public static int windowMinWidthMinor = 2130903721;
			
			// aapt resource value: 0x7f0402aa
			public static int windowNoTitle = 2130903722;
		}
	}
}
#pragma warning restore 1591
