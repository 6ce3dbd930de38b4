#pragma warning disable 1591

namespace BovineHerdRegister
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		static Resource()
		{
		}
		
		public Resource()
		{
		}
		
		public partial class Array
		{
			
			// aapt resource value: 0x7f050000
			public const int breeds_array = 2131034112;
			
			static Array()
			{
			}
			
			private Array()
			{
			}
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int AndroidLaunchIcon = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int LaunchIcon = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int SplashScreen = 2130837506;
			
			static Drawable()
			{
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f07007e
			public const int acceptButton = 2131165310;
			
			// aapt resource value: 0x7f070001
			public const int adFrame = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int adView = 2131165186;
			
			// aapt resource value: 0x7f070089
			public const int addAnimalMovedOntoButton = 2131165321;
			
			// aapt resource value: 0x7f070088
			public const int addAnimalMovedOntoFrame = 2131165320;
			
			// aapt resource value: 0x7f070087
			public const int addAnimalNewBornButton = 2131165319;
			
			// aapt resource value: 0x7f070086
			public const int addAnimalNewBornFrame = 2131165318;
			
			// aapt resource value: 0x7f070005
			public const int animalFrame = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int animalHeadingFrame = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int animalHeadingLabel = 2131165191;
			
			// aapt resource value: 0x7f070004
			public const int baseFrame = 2131165188;
			
			// aapt resource value: 0x7f070079
			public const int baseScrollView = 2131165305;
			
			// aapt resource value: 0x7f070003
			public const int baseScrollViewFrame = 2131165187;
			
			// aapt resource value: 0x7f0700b1
			public const int bccAddressFrame = 2131165361;
			
			// aapt resource value: 0x7f0700b3
			public const int bccAddressesEdit = 2131165363;
			
			// aapt resource value: 0x7f0700b2
			public const int bccAddressesLabel = 2131165362;
			
			// aapt resource value: 0x7f070015
			public const int birthNotifyCheckbox = 2131165205;
			
			// aapt resource value: 0x7f070013
			public const int birthNotifyFrame = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int birthNotifyLabel = 2131165204;
			
			// aapt resource value: 0x7f070019
			public const int breedAutoComplete = 2131165209;
			
			// aapt resource value: 0x7f070018
			public const int breedData = 2131165208;
			
			// aapt resource value: 0x7f070016
			public const int breedFrame = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int breedLabel = 2131165207;
			
			// aapt resource value: 0x7f0700b8
			public const int breedTextView = 2131165368;
			
			// aapt resource value: 0x7f0700b6
			public const int buttonsDummyEdit = 2131165366;
			
			// aapt resource value: 0x7f0700b5
			public const int buttonsFrame = 2131165365;
			
			// aapt resource value: 0x7f07006e
			public const int cattleListView = 2131165294;
			
			// aapt resource value: 0x7f0700ae
			public const int ccAddressFrame = 2131165358;
			
			// aapt resource value: 0x7f0700b0
			public const int ccAddressesEdit = 2131165360;
			
			// aapt resource value: 0x7f0700af
			public const int ccAddressesLabel = 2131165359;
			
			// aapt resource value: 0x7f0700a3
			public const int checkDigitEdit = 2131165347;
			
			// aapt resource value: 0x7f0700a1
			public const int checkDigitFrame = 2131165345;
			
			// aapt resource value: 0x7f0700a2
			public const int checkDigitLabel = 2131165346;
			
			// aapt resource value: 0x7f070075
			public const int confirmationTextDisplay = 2131165301;
			
			// aapt resource value: 0x7f07009c
			public const int countryCodeEdit = 2131165340;
			
			// aapt resource value: 0x7f07009a
			public const int countryCodeFrame = 2131165338;
			
			// aapt resource value: 0x7f07009b
			public const int countryCodeLabel = 2131165339;
			
			// aapt resource value: 0x7f070011
			public const int dOBButton = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int dOBData = 2131165202;
			
			// aapt resource value: 0x7f070010
			public const int dOBFrame = 2131165200;
			
			// aapt resource value: 0x7f070049
			public const int dODButton = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int dODData = 2131165258;
			
			// aapt resource value: 0x7f070048
			public const int dODFrame = 2131165256;
			
			// aapt resource value: 0x7f070021
			public const int damSurrDamSireFrame = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int damSurrDamSireHeadingFrame = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int damSurrDamSireHeadingLabel = 2131165219;
			
			// aapt resource value: 0x7f07008b
			public const int deleteAnimalMovedOffButton = 2131165323;
			
			// aapt resource value: 0x7f07008a
			public const int deleteAnimalMovedOffFrame = 2131165322;
			
			// aapt resource value: 0x7f07006d
			public const int deleteRecordButton = 2131165293;
			
			// aapt resource value: 0x7f070071
			public const int dialogueOptionsFrame = 2131165297;
			
			// aapt resource value: 0x7f070072
			public const int dialogueTextFrame = 2131165298;
			
			// aapt resource value: 0x7f070026
			public const int eartagDamData = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int eartagDamEdit = 2131165223;
			
			// aapt resource value: 0x7f070024
			public const int eartagDamFrame = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int eartagDamLabel = 2131165221;
			
			// aapt resource value: 0x7f07000e
			public const int eartagRTData = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int eartagRTEdit = 2131165199;
			
			// aapt resource value: 0x7f07000c
			public const int eartagRTFrame = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int eartagRTLabel = 2131165197;
			
			// aapt resource value: 0x7f07002e
			public const int eartagSireData = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int eartagSireEdit = 2131165231;
			
			// aapt resource value: 0x7f07002c
			public const int eartagSireFrame = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int eartagSireLabel = 2131165229;
			
			// aapt resource value: 0x7f07002a
			public const int eartagSurrDamData = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int eartagSurrDamEdit = 2131165227;
			
			// aapt resource value: 0x7f070028
			public const int eartagSurrDamFrame = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int eartagSurrDamLabel = 2131165225;
			
			// aapt resource value: 0x7f0700b9
			public const int eartagTextView = 2131165369;
			
			// aapt resource value: 0x7f07000a
			public const int eartagUKData = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int eartagUKEdit = 2131165195;
			
			// aapt resource value: 0x7f070008
			public const int eartagUKFrame = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int eartagUKLabel = 2131165193;
			
			// aapt resource value: 0x7f0700a9
			public const int emailHeadingFrame = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public const int emailHeadingLabel = 2131165354;
			
			// aapt resource value: 0x7f0700a8
			public const int emailSettingsFrame = 2131165352;
			
			// aapt resource value: 0x7f07007a
			public const int eulaAcceptRejectFrame = 2131165306;
			
			// aapt resource value: 0x7f07007c
			public const int eulaAcceptRejectTitleFrame = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public const int eulaButtonFrame = 2131165309;
			
			// aapt resource value: 0x7f070085
			public const int eulaContentDisplay = 2131165317;
			
			// aapt resource value: 0x7f070083
			public const int eulaFrame = 2131165315;
			
			// aapt resource value: 0x7f0700ba
			public const int eulaLine_1 = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public const int eulaLine_2 = 2131165371;
			
			// aapt resource value: 0x7f070084
			public const int eulaTitleDisplay = 2131165316;
			
			// aapt resource value: 0x7f070093
			public const int feedbackButton = 2131165331;
			
			// aapt resource value: 0x7f070092
			public const int feedbackFrame = 2131165330;
			
			// aapt resource value: 0x7f070094
			public const int generalSettingsFrame = 2131165332;
			
			// aapt resource value: 0x7f070095
			public const int generalSettingsHeadingFrame = 2131165333;
			
			// aapt resource value: 0x7f070096
			public const int generalSettingsHeadingLabel = 2131165334;
			
			// aapt resource value: 0x7f07009f
			public const int herdNumberEdit = 2131165343;
			
			// aapt resource value: 0x7f07009d
			public const int herdNumberFrame = 2131165341;
			
			// aapt resource value: 0x7f07009e
			public const int herdNumberLabel = 2131165342;
			
			// aapt resource value: 0x7f0700a0
			public const int herdNumberlabel = 2131165344;
			
			// aapt resource value: 0x7f070073
			public const int infoText1Display = 2131165299;
			
			// aapt resource value: 0x7f070074
			public const int infoText2Display = 2131165300;
			
			// aapt resource value: 0x7f07007b
			public const int launchIcon = 2131165307;
			
			// aapt resource value: 0x7f07006f
			public const int listItemFrame = 2131165295;
			
			// aapt resource value: 0x7f070054
			public const int movedOffByData = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int movedOffByEdit = 2131165269;
			
			// aapt resource value: 0x7f070052
			public const int movedOffByFrame = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int movedOffByLabel = 2131165267;
			
			// aapt resource value: 0x7f07004c
			public const int movedOffDateButton = 2131165260;
			
			// aapt resource value: 0x7f07004d
			public const int movedOffDateData = 2131165261;
			
			// aapt resource value: 0x7f07004b
			public const int movedOffDateFrame = 2131165259;
			
			// aapt resource value: 0x7f070045
			public const int movedOffDiedFrame = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int movedOffDiedHeadingFrame = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int movedOffDiedHeadingLabel = 2131165255;
			
			// aapt resource value: 0x7f070058
			public const int movedOffNotifyCheckbox = 2131165272;
			
			// aapt resource value: 0x7f070056
			public const int movedOffNotifyFrame = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int movedOffNotifyLabel = 2131165271;
			
			// aapt resource value: 0x7f070050
			public const int movedOffToData = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int movedOffToEdit = 2131165265;
			
			// aapt resource value: 0x7f07004e
			public const int movedOffToFrame = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int movedOffToLabel = 2131165263;
			
			// aapt resource value: 0x7f07003e
			public const int movedOntoByData = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int movedOntoByEdit = 2131165247;
			
			// aapt resource value: 0x7f07003c
			public const int movedOntoByFrame = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int movedOntoByLabel = 2131165245;
			
			// aapt resource value: 0x7f070036
			public const int movedOntoDateButton = 2131165238;
			
			// aapt resource value: 0x7f070037
			public const int movedOntoDateData = 2131165239;
			
			// aapt resource value: 0x7f070035
			public const int movedOntoDateFrame = 2131165237;
			
			// aapt resource value: 0x7f070032
			public const int movedOntoFrame = 2131165234;
			
			// aapt resource value: 0x7f07003a
			public const int movedOntoFromData = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int movedOntoFromEdit = 2131165243;
			
			// aapt resource value: 0x7f070038
			public const int movedOntoFromFrame = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int movedOntoFromLabel = 2131165241;
			
			// aapt resource value: 0x7f070033
			public const int movedOntoHeadingFrame = 2131165235;
			
			// aapt resource value: 0x7f070034
			public const int movedOntoHeadingLabel = 2131165236;
			
			// aapt resource value: 0x7f070042
			public const int movedOntoNotifyCheckbox = 2131165250;
			
			// aapt resource value: 0x7f070040
			public const int movedOntoNotifyFrame = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int movedOntoNotifyLabel = 2131165249;
			
			// aapt resource value: 0x7f0700a6
			public const int nextNewbornNumberEdit = 2131165350;
			
			// aapt resource value: 0x7f0700a4
			public const int nextNewbornNumberFrame = 2131165348;
			
			// aapt resource value: 0x7f0700a5
			public const int nextNewbornNumberLabel = 2131165349;
			
			// aapt resource value: 0x7f0700a7
			public const int nextNewbornNumberlabel = 2131165351;
			
			// aapt resource value: 0x7f070078
			public const int noButton = 2131165304;
			
			// aapt resource value: 0x7f07005b
			public const int notesBaseFrame = 2131165275;
			
			// aapt resource value: 0x7f070060
			public const int notesData = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int notesEdit = 2131165281;
			
			// aapt resource value: 0x7f07005e
			public const int notesFrame = 2131165278;
			
			// aapt resource value: 0x7f07005c
			public const int notesHeadingFrame = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int notesHeadingLabel = 2131165277;
			
			// aapt resource value: 0x7f07005f
			public const int notesLabel = 2131165279;
			
			// aapt resource value: 0x7f070076
			public const int optionButtonsFrame = 2131165302;
			
			// aapt resource value: 0x7f070000
			public const int outermostFrame = 2131165184;
			
			// aapt resource value: 0x7f07008f
			public const int produceCSVButton = 2131165327;
			
			// aapt resource value: 0x7f07008e
			public const int produceCSVFrame = 2131165326;
			
			// aapt resource value: 0x7f070067
			public const int recordButtonsFrame = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int recordButtonsHeadingFrame = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int recordButtonsHeadingLabel = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int recordDummyEdit = 2131165290;
			
			// aapt resource value: 0x7f07007f
			public const int rejectButton = 2131165311;
			
			// aapt resource value: 0x7f070065
			public const int resetButton = 2131165285;
			
			// aapt resource value: 0x7f070064
			public const int resetFrame = 2131165284;
			
			// aapt resource value: 0x7f070066
			public const int resetSectionCheckbox = 2131165286;
			
			// aapt resource value: 0x7f0700b4
			public const int resetValuesButton = 2131165364;
			
			// aapt resource value: 0x7f07006b
			public const int saveRecordButton = 2131165291;
			
			// aapt resource value: 0x7f0700b7
			public const int saveSettingsButton = 2131165367;
			
			// aapt resource value: 0x7f070091
			public const int settingsButton = 2131165329;
			
			// aapt resource value: 0x7f070090
			public const int settingsFrame = 2131165328;
			
			// aapt resource value: 0x7f070070
			public const int sexData = 2131165296;
			
			// aapt resource value: 0x7f07001e
			public const int sexFemaleRadioButton = 2131165214;
			
			// aapt resource value: 0x7f07001a
			public const int sexFrame = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int sexLabel = 2131165211;
			
			// aapt resource value: 0x7f07001d
			public const int sexMaleRadioButton = 2131165213;
			
			// aapt resource value: 0x7f07001c
			public const int sexRadioGroup = 2131165212;
			
			// aapt resource value: 0x7f0700bc
			public const int sexTextView = 2131165372;
			
			// aapt resource value: 0x7f070099
			public const int showAllRecordsCheck = 2131165337;
			
			// aapt resource value: 0x7f070097
			public const int showAllRecordsFrame = 2131165335;
			
			// aapt resource value: 0x7f070098
			public const int showAllRecordsLabel = 2131165336;
			
			// aapt resource value: 0x7f0700ab
			public const int toAddressFrame = 2131165355;
			
			// aapt resource value: 0x7f0700ad
			public const int toAddressesEdit = 2131165357;
			
			// aapt resource value: 0x7f0700ac
			public const int toAddressesLabel = 2131165356;
			
			// aapt resource value: 0x7f070020
			public const int updateAnimalButton = 2131165216;
			
			// aapt resource value: 0x7f07001f
			public const int updateAnimalSectionFrame = 2131165215;
			
			// aapt resource value: 0x7f070031
			public const int updateDamSurrDamSireButton = 2131165233;
			
			// aapt resource value: 0x7f070030
			public const int updateDamSurrDamSireSectionFrame = 2131165232;
			
			// aapt resource value: 0x7f07005a
			public const int updateMovedOffDiedButton = 2131165274;
			
			// aapt resource value: 0x7f070059
			public const int updateMovedOffDiedSectionFrame = 2131165273;
			
			// aapt resource value: 0x7f070044
			public const int updateMovedOntoButton = 2131165252;
			
			// aapt resource value: 0x7f070043
			public const int updateMovedOntoSectionFrame = 2131165251;
			
			// aapt resource value: 0x7f070063
			public const int updateNotesButton = 2131165283;
			
			// aapt resource value: 0x7f070062
			public const int updateNotesFrame = 2131165282;
			
			// aapt resource value: 0x7f07006c
			public const int updateRecordButton = 2131165292;
			
			// aapt resource value: 0x7f070082
			public const int updatesContentDisplay = 2131165314;
			
			// aapt resource value: 0x7f070080
			public const int updatesFrame = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int updatesTitleDisplay = 2131165313;
			
			// aapt resource value: 0x7f07008d
			public const int viewAnimalsButton = 2131165325;
			
			// aapt resource value: 0x7f07008c
			public const int viewAnimalsFrame = 2131165324;
			
			// aapt resource value: 0x7f070077
			public const int yesButton = 2131165303;
			
			static Id()
			{
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int BeastBreedListItem = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int BeastLayout = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int BeastList = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int BeastListItem = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ConfirmationLayout = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int EULA_UpdatesDialogueLayout = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int HomeLayout = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int SettingsLayout = 2130903047;
			
			static Layout()
			{
			}
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f040005
			public const int admob_publisher_id = 2130968581;
			
			// aapt resource value: 0x7f040000
			public const int app_name = 2130968576;
			
			// aapt resource value: 0x7f040003
			public const int display_ads = 2130968579;
			
			// aapt resource value: 0x7f040008
			public const int eula = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int EULA_appVersionNumber = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int EULA_text = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int EULA_text_line_1 = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int EULA_text_line_2 = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int EULA_title = 2130968589;
			
			// aapt resource value: 0x7f040006
			public const int load_Ad_On_Create = 2130968582;
			
			// aapt resource value: 0x7f040001
			public const int release = 2130968577;
			
			// aapt resource value: 0x7f040004
			public const int testing = 2130968580;
			
			// aapt resource value: 0x7f040007
			public const int updates = 2130968583;
			
			// aapt resource value: 0x7f040002
			public const int version_name = 2130968578;
			
			static String()
			{
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f060000
			public const int CustomDialog = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int CustomDialogWindowTitle = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int Theme_Splash = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int Theme_Standard = 2131099651;
			
			// aapt resource value: 0x7f060028
			public const int adView = 2131099688;
			
			// aapt resource value: 0x7f060026
			public const int adViewLayout = 2131099686;
			
			// aapt resource value: 0x7f06000b
			public const int baseRelativeLayout = 2131099659;
			
			// aapt resource value: 0x7f06000a
			public const int baseScrollView = 2131099658;
			
			// aapt resource value: 0x7f060021
			public const int breedAutoCompleteTextView = 2131099681;
			
			// aapt resource value: 0x7f06002c
			public const int buttonLabelInvalid = 2131099692;
			
			// aapt resource value: 0x7f06002a
			public const int buttonLabelNormal = 2131099690;
			
			// aapt resource value: 0x7f060020
			public const int checkBox = 2131099680;
			
			// aapt resource value: 0x7f060029
			public const int dataLabelInvalid = 2131099689;
			
			// aapt resource value: 0x7f06002b
			public const int dataLabelNormal = 2131099691;
			
			// aapt resource value: 0x7f060027
			public const int defaultAdView = 2131099687;
			
			// aapt resource value: 0x7f060025
			public const int defaultAdViewRelativeLayout = 2131099685;
			
			// aapt resource value: 0x7f060009
			public const int defaultAutoCompleteTextView = 2131099657;
			
			// aapt resource value: 0x7f060007
			public const int defaultButton = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int defaultCheckBox = 2131099656;
			
			// aapt resource value: 0x7f060005
			public const int defaultRelativeLayout = 2131099653;
			
			// aapt resource value: 0x7f060004
			public const int defaultScrollView = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int defaultTextView = 2131099654;
			
			// aapt resource value: 0x7f060024
			public const int dialogButton = 2131099684;
			
			// aapt resource value: 0x7f060022
			public const int dialogRelativeLayout = 2131099682;
			
			// aapt resource value: 0x7f060023
			public const int dialogTextView = 2131099683;
			
			// aapt resource value: 0x7f060018
			public const int eartagDataEditText = 2131099672;
			
			// aapt resource value: 0x7f060017
			public const int eartagDataTextView = 2131099671;
			
			// aapt resource value: 0x7f060019
			public const int emailAddressDataEditText = 2131099673;
			
			// aapt resource value: 0x7f060012
			public const int emailfieldLabelTextView = 2131099666;
			
			// aapt resource value: 0x7f060016
			public const int fieldDataEditText = 2131099670;
			
			// aapt resource value: 0x7f060014
			public const int fieldDataEditTextView = 2131099668;
			
			// aapt resource value: 0x7f060013
			public const int fieldDataTextView = 2131099667;
			
			// aapt resource value: 0x7f060010
			public const int fieldLabelTextView = 2131099664;
			
			// aapt resource value: 0x7f06000f
			public const int fieldRelativeLayout = 2131099663;
			
			// aapt resource value: 0x7f06001a
			public const int homeLayoutButton = 2131099674;
			
			// aapt resource value: 0x7f060011
			public const int invalidFieldLabelTextView = 2131099665;
			
			// aapt resource value: 0x7f06001c
			public const int invalidPickDateButton = 2131099676;
			
			// aapt resource value: 0x7f060015
			public const int listItemDataTextView = 2131099669;
			
			// aapt resource value: 0x7f06001b
			public const int pickDateButton = 2131099675;
			
			// aapt resource value: 0x7f06001e
			public const int recordButton = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int resetButton = 2131099679;
			
			// aapt resource value: 0x7f06000d
			public const int sectionHeadingRelativeLayout = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int sectionHeadingTextView = 2131099662;
			
			// aapt resource value: 0x7f06000c
			public const int sectionRelativeLayout = 2131099660;
			
			// aapt resource value: 0x7f06001d
			public const int updateSectionButton = 2131099677;
			
			static Style()
			{
			}
			
			private Style()
			{
			}
		}
	}
}

#pragma warning restore 1591
