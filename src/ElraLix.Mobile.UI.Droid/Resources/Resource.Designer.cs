#pragma warning disable 1591

namespace ElraLix.Mobile.UI.Droid
{
	/// <summary>
	/// Ressource de l'application.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::com.refractored.fab.Resource.Attribute.fab_colorDisabled = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorDisabled;
			global::com.refractored.fab.Resource.Attribute.fab_colorNormal = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorNormal;
			global::com.refractored.fab.Resource.Attribute.fab_colorPressed = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorPressed;
			global::com.refractored.fab.Resource.Attribute.fab_colorRipple = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorRipple;
			global::com.refractored.fab.Resource.Attribute.fab_shadow = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_shadow;
			global::com.refractored.fab.Resource.Attribute.fab_size = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_size;
			global::com.refractored.fab.Resource.Attribute.layoutManager = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.layoutManager;
			global::com.refractored.fab.Resource.Attribute.reverseLayout = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.reverseLayout;
			global::com.refractored.fab.Resource.Attribute.spanCount = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.spanCount;
			global::com.refractored.fab.Resource.Attribute.stackFromEnd = global::ElraLix.Mobile.UI.Droid.Resource.Attribute.stackFromEnd;
			global::com.refractored.fab.Resource.Color.fab_material_blue_500 = global::ElraLix.Mobile.UI.Droid.Resource.Color.fab_material_blue_500;
			global::com.refractored.fab.Resource.Dimension.fab_elevation_lollipop = global::ElraLix.Mobile.UI.Droid.Resource.Dimension.fab_elevation_lollipop;
			global::com.refractored.fab.Resource.Dimension.fab_scroll_threshold = global::ElraLix.Mobile.UI.Droid.Resource.Dimension.fab_scroll_threshold;
			global::com.refractored.fab.Resource.Dimension.fab_shadow_size = global::ElraLix.Mobile.UI.Droid.Resource.Dimension.fab_shadow_size;
			global::com.refractored.fab.Resource.Dimension.fab_size_mini = global::ElraLix.Mobile.UI.Droid.Resource.Dimension.fab_size_mini;
			global::com.refractored.fab.Resource.Dimension.fab_size_normal = global::ElraLix.Mobile.UI.Droid.Resource.Dimension.fab_size_normal;
			global::com.refractored.fab.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame = global::ElraLix.Mobile.UI.Droid.Resource.Dimension.item_touch_helper_max_drag_scroll_per_frame;
			global::com.refractored.fab.Resource.Drawable.fab_shadow = global::ElraLix.Mobile.UI.Droid.Resource.Drawable.fab_shadow;
			global::com.refractored.fab.Resource.Drawable.fab_shadow_mini = global::ElraLix.Mobile.UI.Droid.Resource.Drawable.fab_shadow_mini;
			global::com.refractored.fab.Resource.Id.item_touch_helper_previous_elevation = global::ElraLix.Mobile.UI.Droid.Resource.Id.item_touch_helper_previous_elevation;
			global::com.refractored.fab.Resource.Id.mini = global::ElraLix.Mobile.UI.Droid.Resource.Id.mini;
			global::com.refractored.fab.Resource.Id.normal = global::ElraLix.Mobile.UI.Droid.Resource.Id.normal;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorDisabled = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton_fab_colorDisabled;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorNormal = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton_fab_colorNormal;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorPressed = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton_fab_colorPressed;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_colorRipple = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton_fab_colorRipple;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_shadow = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton_fab_shadow;
			global::com.refractored.fab.Resource.Styleable.FloatingActionButton_fab_size = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton_fab_size;
			global::com.refractored.fab.Resource.Styleable.RecyclerView = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.RecyclerView;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_android_orientation = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.RecyclerView_android_orientation;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_layoutManager = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.RecyclerView_layoutManager;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_reverseLayout = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.RecyclerView_reverseLayout;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_spanCount = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.RecyclerView_spanCount;
			global::com.refractored.fab.Resource.Styleable.RecyclerView_stackFromEnd = global::ElraLix.Mobile.UI.Droid.Resource.Styleable.RecyclerView_stackFromEnd;
		}
		
		public partial class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int left_out = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int right_in = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int slide_in = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int slide_in_right = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int slide_out = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int slide_out_left = 2130968581;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Array
		{
			
			// aapt resource value: 0x7f090001
			public const int Gender = 2131296257;
			
			// aapt resource value: 0x7f090000
			public const int genders = 2131296256;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010006
			public const int fab_colorDisabled = 2130771974;
			
			// aapt resource value: 0x7f010005
			public const int fab_colorNormal = 2130771973;
			
			// aapt resource value: 0x7f010004
			public const int fab_colorPressed = 2130771972;
			
			// aapt resource value: 0x7f010007
			public const int fab_colorRipple = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int fab_shadow = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int fab_size = 2130771977;
			
			// aapt resource value: 0x7f010000
			public const int layoutManager = 2130771968;
			
			// aapt resource value: 0x7f010002
			public const int reverseLayout = 2130771970;
			
			// aapt resource value: 0x7f010001
			public const int spanCount = 2130771969;
			
			// aapt resource value: 0x7f010003
			public const int stackFromEnd = 2130771971;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f060004
			public const int GreenButton = 2131165188;
			
			// aapt resource value: 0x7f060003
			public const int Grey = 2131165187;
			
			// aapt resource value: 0x7f060002
			public const int LightGrey = 2131165186;
			
			// aapt resource value: 0x7f060006
			public const int Red = 2131165190;
			
			// aapt resource value: 0x7f060005
			public const int RedButton = 2131165189;
			
			// aapt resource value: 0x7f060001
			public const int White = 2131165185;
			
			// aapt resource value: 0x7f060000
			public const int fab_material_blue_500 = 2131165184;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f050005
			public const int fab_elevation_lollipop = 2131034117;
			
			// aapt resource value: 0x7f050004
			public const int fab_scroll_threshold = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int fab_shadow_size = 2131034115;
			
			// aapt resource value: 0x7f050002
			public const int fab_size_mini = 2131034114;
			
			// aapt resource value: 0x7f050001
			public const int fab_size_normal = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131034112;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int addCircle = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int enterButtonLog2 = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int fab_shadow = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int fab_shadow_mini = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int green_button = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int Icon = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int LoginBG = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int Logo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int logoVR = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int neutre = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int next = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int previous = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int red_button = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int sympatisant = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int triste = 2130837518;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f06003e
			public const int LayoutSecondTarget = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public const int LstText = 2131099711;
			
			// aapt resource value: 0x7f060040
			public const int MenuSortHead = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int ScoreCardBatchName = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int ScoreCardNbScoredAndNotScored = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int StreetSpinner = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int action_sortingAll = 2131099716;
			
			// aapt resource value: 0x7f060045
			public const int action_sortingOddNumbers = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int action_sortingPairNumbers = 2131099718;
			
			// aapt resource value: 0x7f060047
			public const int btnAdd = 2131099719;
			
			// aapt resource value: 0x7f070039
			public const int btnAddVoter = 2131099705;
			
			// aapt resource value: 0x7f07001f
			public const int btnAdversaireTarget1 = 2131099679;
			
			// aapt resource value: 0x7f070024
			public const int btnAdversaireTarget2 = 2131099684;
			
			// aapt resource value: 0x7f060048
			public const int btnCancel = 2131099720;
			
			// aapt resource value: 0x7f070038
			public const int btnCancelVoter = 2131099704;
			
			// aapt resource value: 0x7f07000d
			public const int btnLogin = 2131099661;
			
			// aapt resource value: 0x7f07001e
			public const int btnNeutreTarget1 = 2131099678;
			
			// aapt resource value: 0x7f070023
			public const int btnNeutreTarget2 = 2131099683;
			
			// aapt resource value: 0x7f070017
			public const int btnNext = 2131099671;
			
			// aapt resource value: 0x7f070015
			public const int btnPrev = 2131099669;
			
			// aapt resource value: 0x7f07001d
			public const int btnSympatisantTarget1 = 2131099677;
			
			// aapt resource value: 0x7f070022
			public const int btnSympatisantTarget2 = 2131099682;
			
			// aapt resource value: 0x7f060049
			public const int buttonAdversaireTarget1 = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int buttonAdversaireTarget2 = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int buttonNeutreTarget1 = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int buttonNeutreTarget2 = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int buttonSympathisantTarget1 = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int buttonSympathisantTarget2 = 2131099726;
			
			// aapt resource value: 0x7f070036
			public const int chkIsMoved = 2131099702;
			
			// aapt resource value: 0x7f07002b
			public const int ddlSex = 2131099691;
			
			// aapt resource value: 0x7f070014
			public const int ddlStreet = 2131099668;
			
			// aapt resource value: 0x7f070019
			public const int fab = 2131099673;
			
			// aapt resource value: 0x7f070004
			public const int imgLogo = 2131099652;
			
			// aapt resource value: 0x7f070000
			public const int item_touch_helper_previous_elevation = 2131099648;
			
			// aapt resource value: 0x7f070016
			public const int lblAdress = 2131099670;
			
			// aapt resource value: 0x7f070030
			public const int lblCivicNumber = 2131099696;
			
			// aapt resource value: 0x7f070026
			public const int lblFirstName = 2131099686;
			
			// aapt resource value: 0x7f070028
			public const int lblLastName = 2131099688;
			
			// aapt resource value: 0x7f070009
			public const int lblLogin = 2131099657;
			
			// aapt resource value: 0x7f070011
			public const int lblNameScorecardBatch = 2131099665;
			
			// aapt resource value: 0x7f070010
			public const int lblNoEntry = 2131099664;
			
			// aapt resource value: 0x7f07000b
			public const int lblPassword = 2131099659;
			
			// aapt resource value: 0x7f070034
			public const int lblPostalCode = 2131099700;
			
			// aapt resource value: 0x7f070012
			public const int lblScoreScorecardBatch = 2131099666;
			
			// aapt resource value: 0x7f07002a
			public const int lblSex = 2131099690;
			
			// aapt resource value: 0x7f070025
			public const int lblStreetName = 2131099685;
			
			// aapt resource value: 0x7f07001c
			public const int lblTarget1 = 2131099676;
			
			// aapt resource value: 0x7f070021
			public const int lblTarget2 = 2131099681;
			
			// aapt resource value: 0x7f07001a
			public const int lblVoterName = 2131099674;
			
			// aapt resource value: 0x7f07001b
			public const int lilTarget1 = 2131099675;
			
			// aapt resource value: 0x7f070020
			public const int lilTarget2 = 2131099680;
			
			// aapt resource value: 0x7f070003
			public const int linearLayout1 = 2131099651;
			
			// aapt resource value: 0x7f070006
			public const int linearLayout2 = 2131099654;
			
			// aapt resource value: 0x7f06004f
			public const int lstViewVoters = 2131099727;
			
			// aapt resource value: 0x7f070018
			public const int lstVoters = 2131099672;
			
			// aapt resource value: 0x7f07003b
			public const int menu_all = 2131099707;
			
			// aapt resource value: 0x7f07003a
			public const int menu_displaytype = 2131099706;
			
			// aapt resource value: 0x7f07003d
			public const int menu_odd = 2131099709;
			
			// aapt resource value: 0x7f07003c
			public const int menu_pair = 2131099708;
			
			// aapt resource value: 0x7f070001
			public const int mini = 2131099649;
			
			// aapt resource value: 0x7f070002
			public const int normal = 2131099650;
			
			// aapt resource value: 0x7f07000e
			public const int progressBar = 2131099662;
			
			// aapt resource value: 0x7f060050
			public const int progress_loading = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int refresher = 2131099729;
			
			// aapt resource value: 0x7f060052
			public const int streetName = 2131099730;
			
			// aapt resource value: 0x7f07000f
			public const int swipeContainer = 2131099663;
			
			// aapt resource value: 0x7f060053
			public const int textTarget1 = 2131099731;
			
			// aapt resource value: 0x7f060054
			public const int textTarget2 = 2131099732;
			
			// aapt resource value: 0x7f070007
			public const int textView1 = 2131099655;
			
			// aapt resource value: 0x7f060055
			public const int toolbar1 = 2131099733;
			
			// aapt resource value: 0x7f070013
			public const int toolbar_top = 2131099667;
			
			// aapt resource value: 0x7f070033
			public const int txtApartment = 2131099699;
			
			// aapt resource value: 0x7f060056
			public const int txtAppartment = 2131099734;
			
			// aapt resource value: 0x7f07002c
			public const int txtBirthDate = 2131099692;
			
			// aapt resource value: 0x7f07002f
			public const int txtCellPhone = 2131099695;
			
			// aapt resource value: 0x7f060057
			public const int txtCity = 2131099735;
			
			// aapt resource value: 0x7f070031
			public const int txtCivicNumber = 2131099697;
			
			// aapt resource value: 0x7f070037
			public const int txtComment = 2131099703;
			
			// aapt resource value: 0x7f07002d
			public const int txtEmail = 2131099693;
			
			// aapt resource value: 0x7f070027
			public const int txtFirstName = 2131099687;
			
			// aapt resource value: 0x7f060058
			public const int txtGender = 2131099736;
			
			// aapt resource value: 0x7f070029
			public const int txtLastName = 2131099689;
			
			// aapt resource value: 0x7f07000a
			public const int txtLogin = 2131099658;
			
			// aapt resource value: 0x7f060059
			public const int txtNoData = 2131099737;
			
			// aapt resource value: 0x7f07000c
			public const int txtPassword = 2131099660;
			
			// aapt resource value: 0x7f06005a
			public const int txtPhoneCell = 2131099738;
			
			// aapt resource value: 0x7f07002e
			public const int txtPhoneHome = 2131099694;
			
			// aapt resource value: 0x7f06005b
			public const int txtPostCode = 2131099739;
			
			// aapt resource value: 0x7f070035
			public const int txtPostalCode = 2131099701;
			
			// aapt resource value: 0x7f070032
			public const int txtStreet = 2131099698;
			
			// aapt resource value: 0x7f06005c
			public const int txtStreetLbl = 2131099740;
			
			// aapt resource value: 0x7f070008
			public const int txtTeam = 2131099656;
			
			// aapt resource value: 0x7f06005d
			public const int txtTeamUsername = 2131099741;
			
			// aapt resource value: 0x7f070005
			public const int txtUpdateMessage = 2131099653;
			
			// aapt resource value: 0x7f06005e
			public const int txtYOB = 2131099742;
			
			// aapt resource value: 0x7f06005f
			public const int updateMessageText = 2131099743;
			
			// aapt resource value: 0x7f060060
			public const int voterName = 2131099744;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		/// <summary>
		/// Fichier de mise en page du formulaire.
		/// </summary>
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int Login = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int LstPointage = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int LstPointage_item = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Main = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Main_item = 2130903044;
			
			// aapt resource value: 0x7f030007
			public const int ScorecardBatchList = 2130903047;
			
			// aapt resource value: 0x7f030005
			public const int Spinner_item = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int VoterInfo = 2130903046;
			
			// aapt resource value: 0x7f030008
			public const int VoterList = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int activity_voter_info = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int list_scorecardbatch_item = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int list_voter_item = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int spinner_item = 2130903052;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7f0a0001
			public const int Sorting_menu = 2131361793;
			
			// aapt resource value: 0x7f080000
			public const int menuOrderAddress = 2131361792;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		/// <summary>Ressource chaîne</summary>
		public partial class String
		{
			
			// aapt resource value: 0x7f0a0000
			public const int ApplicationName = 2131230720;
			
			// aapt resource value: 0x7f080033
			public const int ListUnavailable = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int Loading = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int NoVoterAddress = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int NumberOfNotScoredVoters = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int NumberOfScoredVoters = 2131230775;
			
			// aapt resource value: 0x7f0a000c
			public const int Score = 2131230732;
			
			// aapt resource value: 0x7f080038
			public const int ScorePageFemale = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int ScorePageMale = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int ScorePageOthers = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int ScorePageYearsOld = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int Unknown = 2131230780;
			
			// aapt resource value: 0x7f0a0016
			public const int add = 2131230742;
			
			// aapt resource value: 0x7f0a0014
			public const int addVoter = 2131230740;
			
			// aapt resource value: 0x7f08003d
			public const int add_voter = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int add_voter_screen = 2131230782;
			
			// aapt resource value: 0x7f0a0002
			public const int all = 2131230722;
			
			// aapt resource value: 0x7f0a0022
			public const int apartment = 2131230754;
			
			// aapt resource value: 0x7f0a0024
			public const int asMoved = 2131230756;
			
			// aapt resource value: 0x7f08003f
			public const int ask_update_info_button = 2131230783;
			
			// aapt resource value: 0x7f0a001c
			public const int birthDate = 2131230748;
			
			// aapt resource value: 0x7f0a0017
			public const int cancel = 2131230743;
			
			// aapt resource value: 0x7f0a001f
			public const int cellPhone = 2131230751;
			
			// aapt resource value: 0x7f080040
			public const int city = 2131230784;
			
			// aapt resource value: 0x7f0a0020
			public const int civicNumber = 2131230752;
			
			// aapt resource value: 0x7f0a0025
			public const int comment = 2131230757;
			
			// aapt resource value: 0x7f080041
			public const int communicationError = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int connectionerror = 2131230786;
			
			// aapt resource value: 0x7f0a0030
			public const int deleteVoterMessage = 2131230768;
			
			// aapt resource value: 0x7f0a002f
			public const int deleteVoterTitle = 2131230767;
			
			// aapt resource value: 0x7f0a0001
			public const int displayType = 2131230721;
			
			// aapt resource value: 0x7f0a001d
			public const int email = 2131230749;
			
			// aapt resource value: 0x7f0a0029
			public const int errorBirthDate = 2131230761;
			
			// aapt resource value: 0x7f0a0028
			public const int errorCellPhone = 2131230760;
			
			// aapt resource value: 0x7f0a000f
			public const int errorConnection = 2131230735;
			
			// aapt resource value: 0x7f0a0026
			public const int errorEmail = 2131230758;
			
			// aapt resource value: 0x7f0a0027
			public const int errorPhone = 2131230759;
			
			// aapt resource value: 0x7f0a002a
			public const int errorVoterInfo = 2131230762;
			
			// aapt resource value: 0x7f080043
			public const int errorconnection = 2131230787;
			
			// aapt resource value: 0x7f0a0012
			public const int female = 2131230738;
			
			// aapt resource value: 0x7f0a0019
			public const int firstName = 2131230745;
			
			// aapt resource value: 0x7f080044
			public const int first_name = 2131230788;
			
			// aapt resource value: 0x7f0a0008
			public const int incorrectLogin = 2131230728;
			
			// aapt resource value: 0x7f080045
			public const int information_search = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int insert_voter_success = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int invalid_cellphone_format = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int invalid_date_format = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int invalid_email_format = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int invalid_phone_format = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int is_moved_alert = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int is_moved_alert_message = 2131230796;
			
			// aapt resource value: 0x7f0a001a
			public const int lastName = 2131230746;
			
			// aapt resource value: 0x7f08004d
			public const int last_name = 2131230797;
			
			// aapt resource value: 0x7f0a0006
			public const int login = 2131230726;
			
			// aapt resource value: 0x7f0a0011
			public const int male = 2131230737;
			
			// aapt resource value: 0x7f08004e
			public const int mandatory_field_blank = 2131230798;
			
			// aapt resource value: 0x7f0a0018
			public const int modify = 2131230744;
			
			// aapt resource value: 0x7f0a0015
			public const int modifyVoter = 2131230741;
			
			// aapt resource value: 0x7f08004f
			public const int newversion = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int newversiontext = 2131230800;
			
			// aapt resource value: 0x7f0a002e
			public const int no = 2131230766;
			
			// aapt resource value: 0x7f0a000e
			public const int noEntry = 2131230734;
			
			// aapt resource value: 0x7f0a000d
			public const int noScore = 2131230733;
			
			// aapt resource value: 0x7f0a0004
			public const int odd = 2131230724;
			
			// aapt resource value: 0x7f0a0003
			public const int pair = 2131230723;
			
			// aapt resource value: 0x7f0a0007
			public const int password = 2131230727;
			
			// aapt resource value: 0x7f0a001e
			public const int phoneHome = 2131230750;
			
			// aapt resource value: 0x7f0a000a
			public const int pleaseWait = 2131230730;
			
			// aapt resource value: 0x7f0a0023
			public const int postalCode = 2131230755;
			
			// aapt resource value: 0x7f0a000b
			public const int score = 2131230731;
			
			// aapt resource value: 0x7f0a0009
			public const int scorecardBatch = 2131230729;
			
			// aapt resource value: 0x7f080051
			public const int scorecard_id = 2131230801;
			
			// aapt resource value: 0x7f0a001b
			public const int sex = 2131230747;
			
			// aapt resource value: 0x7f0a0021
			public const int street = 2131230753;
			
			// aapt resource value: 0x7f0a0005
			public const int team = 2131230725;
			
			// aapt resource value: 0x7f080052
			public const int unable_to_reach_server = 2131230802;
			
			// aapt resource value: 0x7f0a0013
			public const int unknown = 2131230739;
			
			// aapt resource value: 0x7f080053
			public const int upd_voter_success = 2131230803;
			
			// aapt resource value: 0x7f0a0032
			public const int updateMessage = 2131230770;
			
			// aapt resource value: 0x7f0a0031
			public const int updateTitle = 2131230769;
			
			// aapt resource value: 0x7f080054
			public const int username = 2131230804;
			
			// aapt resource value: 0x7f0a002b
			public const int voterCreationSuccess = 2131230763;
			
			// aapt resource value: 0x7f0a002c
			public const int voterEditionSuccess = 2131230764;
			
			// aapt resource value: 0x7f080055
			public const int voter_edit_screen = 2131230805;
			
			// aapt resource value: 0x7f0a0010
			public const int yearOld = 2131230736;
			
			// aapt resource value: 0x7f0a002d
			public const int yes = 2131230765;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Styleable
		{
			
			// aapt resource value: { 0x7f010004,0x7f010005,0x7f010006,0x7f010007,0x7f010008,0x7f010009 }
			public static int[] FloatingActionButton;
			
			// aapt resource value: 2
			public const int FloatingActionButton_fab_colorDisabled = 2;
			
			// aapt resource value: 1
			public const int FloatingActionButton_fab_colorNormal = 1;
			
			// aapt resource value: 0
			public const int FloatingActionButton_fab_colorPressed = 0;
			
			// aapt resource value: 3
			public const int FloatingActionButton_fab_colorRipple = 3;
			
			// aapt resource value: 4
			public const int FloatingActionButton_fab_shadow = 4;
			
			// aapt resource value: 5
			public const int FloatingActionButton_fab_size = 5;
			
			// aapt resource value: { 0x10100c4,0x7f010000,0x7f010001,0x7f010002,0x7f010003 }
			public static int[] RecyclerView;
			
			// aapt resource value: 0
			public const int RecyclerView_android_orientation = 0;
			
			// aapt resource value: 1
			public const int RecyclerView_layoutManager = 1;
			
			// aapt resource value: 3
			public const int RecyclerView_reverseLayout = 3;
			
			// aapt resource value: 2
			public const int RecyclerView_spanCount = 2;
			
			// aapt resource value: 4
			public const int RecyclerView_stackFromEnd = 4;
			
			static Styleable()
			{
				global::ElraLix.Mobile.UI.Droid.Resource.Styleable.FloatingActionButton = new int[] {
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorPressed,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorNormal,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorDisabled,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_colorRipple,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_shadow,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.fab_size};
				global::ElraLix.Mobile.UI.Droid.Resource.Styleable.RecyclerView = new int[] {
						16842948,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.layoutManager,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.spanCount,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.reverseLayout,
						global::ElraLix.Mobile.UI.Droid.Resource.Attribute.stackFromEnd};
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
