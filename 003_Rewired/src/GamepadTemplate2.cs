/*
 * Declares a sealed controller template type that exposes a static identifier and a long list of
 * integer constants, one per number in its names. No methods or instance state appear here, so
 * code that uses the type reads these values as fixed element numbers when addressing the
 * template's elements through the ControllerTemplate base and its two interfaces. The constants
 * are grouped rather than sorted, and several numbers in the covered range have no constant.
 */
using System;
using Rewired;

/// <summary>
/// Being sealed, nothing can derive from it; everything it adds beyond ControllerTemplate is the
/// static Guid and the constants that follow.
/// </summary>
public sealed class GamepadTemplate2 : ControllerTemplate, IJoystickTemplate, IControllerTemplate
{
	/// <summary>
	/// Static readonly, so one value is shared by every instance and can be set only while the type
	/// initializes, never afterwards.
	/// </summary>
	public static readonly Guid TemplateGuid;

	/// <summary>
	/// Every constant's value equals the number in its name. Because they are const, each value is
	/// copied into calling assemblies when those compile, so changing a number here means
	/// rebuilding every caller or it will keep using the old value.
	/// </summary>
	public const int ElementId0 = 0;

	public const int ElementId1 = 1;

	public const int ElementId2 = 2;

	/// <summary>
	/// The declaration order is not numeric: 78 to 83 sit between 2 and 3. Code that needs
	/// ascending order must sort by value and not rely on the order written here.
	/// </summary>
	public const int ElementId78 = 78;

	public const int ElementId79 = 79;

	public const int ElementId80 = 80;

	public const int ElementId81 = 81;

	public const int ElementId82 = 82;

	public const int ElementId83 = 83;

	/// <summary>
	/// The run 3, 4, 5 picks up where 0 to 2 stopped before the insertion of 78 to 83.
	/// </summary>
	public const int ElementId3 = 3;

	public const int ElementId4 = 4;

	public const int ElementId5 = 5;

	/// <summary>
	/// 154 sits between 5 and 6, another value placed out of numeric order.
	/// </summary>
	public const int ElementId154 = 154;

	public const int ElementId6 = 6;

	public const int ElementId7 = 7;

	public const int ElementId8 = 8;

	public const int ElementId9 = 9;

	public const int ElementId10 = 10;

	public const int ElementId11 = 11;

	public const int ElementId12 = 12;

	public const int ElementId13 = 13;

	public const int ElementId14 = 14;

	public const int ElementId15 = 15;

	/// <summary>
	/// The sequence jumps from 15 to 18, so no constant here has the value 16 or 17.
	/// </summary>
	public const int ElementId18 = 18;

	public const int ElementId19 = 19;

	public const int ElementId20 = 20;

	public const int ElementId21 = 21;

	public const int ElementId22 = 22;

	public const int ElementId23 = 23;

	public const int ElementId24 = 24;

	public const int ElementId25 = 25;

	public const int ElementId26 = 26;

	public const int ElementId27 = 27;

	/// <summary>
	/// 161 and 162 appear between 27 and 28; 163 to 165 have no constant anywhere in this type.
	/// </summary>
	public const int ElementId161 = 161;

	public const int ElementId162 = 162;

	public const int ElementId28 = 28;

	public const int ElementId29 = 29;

	public const int ElementId30 = 30;

	public const int ElementId31 = 31;

	public const int ElementId32 = 32;

	public const int ElementId33 = 33;

	public const int ElementId34 = 34;

	public const int ElementId35 = 35;

	public const int ElementId36 = 36;

	public const int ElementId37 = 37;

	public const int ElementId38 = 38;

	public const int ElementId39 = 39;

	public const int ElementId40 = 40;

	public const int ElementId41 = 41;

	public const int ElementId42 = 42;

	public const int ElementId43 = 43;

	/// <summary>
	/// 84 to 99 follow 43 directly, before the lower values 44 onward resume.
	/// </summary>
	public const int ElementId84 = 84;

	public const int ElementId85 = 85;

	public const int ElementId86 = 86;

	public const int ElementId87 = 87;

	public const int ElementId88 = 88;

	public const int ElementId89 = 89;

	public const int ElementId90 = 90;

	public const int ElementId91 = 91;

	public const int ElementId92 = 92;

	public const int ElementId93 = 93;

	public const int ElementId94 = 94;

	public const int ElementId95 = 95;

	public const int ElementId96 = 96;

	public const int ElementId97 = 97;

	public const int ElementId98 = 98;

	public const int ElementId99 = 99;

	public const int ElementId44 = 44;

	public const int ElementId45 = 45;

	public const int ElementId46 = 46;

	/// <summary>
	/// 47 and 48 are skipped, so 46 is followed by 49.
	/// </summary>
	public const int ElementId49 = 49;

	/// <summary>
	/// 155 is listed here, and 156 to 160 have no constant in the type.
	/// </summary>
	public const int ElementId155 = 155;

	public const int ElementId166 = 166;

	public const int ElementId167 = 167;

	public const int ElementId50 = 50;

	public const int ElementId51 = 51;

	public const int ElementId52 = 52;

	public const int ElementId53 = 53;

	public const int ElementId54 = 54;

	public const int ElementId55 = 55;

	public const int ElementId56 = 56;

	public const int ElementId57 = 57;

	public const int ElementId58 = 58;

	public const int ElementId59 = 59;

	public const int ElementId60 = 60;

	public const int ElementId61 = 61;

	public const int ElementId62 = 62;

	public const int ElementId63 = 63;

	public const int ElementId64 = 64;

	public const int ElementId65 = 65;

	public const int ElementId66 = 66;

	public const int ElementId67 = 67;

	public const int ElementId68 = 68;

	public const int ElementId69 = 69;

	/// <summary>
	/// 132 to 136 sit between 69 and 70; 137 to 141 are not defined.
	/// </summary>
	public const int ElementId132 = 132;

	public const int ElementId133 = 133;

	public const int ElementId134 = 134;

	public const int ElementId135 = 135;

	public const int ElementId136 = 136;

	public const int ElementId70 = 70;

	public const int ElementId71 = 71;

	public const int ElementId72 = 72;

	public const int ElementId73 = 73;

	public const int ElementId74 = 74;

	/// <summary>
	/// 142 to 144 come between 74 and 75, and 145 to 153 follow 77 below.
	/// </summary>
	public const int ElementId142 = 142;

	public const int ElementId143 = 143;

	public const int ElementId144 = 144;

	public const int ElementId75 = 75;

	public const int ElementId76 = 76;

	public const int ElementId77 = 77;

	public const int ElementId145 = 145;

	public const int ElementId146 = 146;

	public const int ElementId147 = 147;

	public const int ElementId148 = 148;

	public const int ElementId149 = 149;

	public const int ElementId150 = 150;

	public const int ElementId151 = 151;

	public const int ElementId152 = 152;

	public const int ElementId153 = 153;

	/// <summary>
	/// 100 to 131 form one unbroken ascending run placed after 153.
	/// </summary>
	public const int ElementId100 = 100;

	public const int ElementId101 = 101;

	public const int ElementId102 = 102;

	public const int ElementId103 = 103;

	public const int ElementId104 = 104;

	public const int ElementId105 = 105;

	public const int ElementId106 = 106;

	public const int ElementId107 = 107;

	public const int ElementId108 = 108;

	public const int ElementId109 = 109;

	public const int ElementId110 = 110;

	public const int ElementId111 = 111;

	public const int ElementId112 = 112;

	public const int ElementId113 = 113;

	public const int ElementId114 = 114;

	public const int ElementId115 = 115;

	public const int ElementId116 = 116;

	public const int ElementId117 = 117;

	public const int ElementId118 = 118;

	public const int ElementId119 = 119;

	public const int ElementId120 = 120;

	public const int ElementId121 = 121;

	public const int ElementId122 = 122;

	public const int ElementId123 = 123;

	public const int ElementId124 = 124;

	public const int ElementId125 = 125;

	public const int ElementId126 = 126;

	public const int ElementId127 = 127;

	public const int ElementId128 = 128;

	public const int ElementId129 = 129;

	public const int ElementId130 = 130;

	public const int ElementId131 = 131;

	/// <summary>
	/// 168 to 184 form the final unbroken run, and no higher value appears.
	/// </summary>
	public const int ElementId168 = 168;

	public const int ElementId169 = 169;

	public const int ElementId170 = 170;

	public const int ElementId171 = 171;

	public const int ElementId172 = 172;

	public const int ElementId173 = 173;

	public const int ElementId174 = 174;

	public const int ElementId175 = 175;

	public const int ElementId176 = 176;

	public const int ElementId177 = 177;

	public const int ElementId178 = 178;

	public const int ElementId179 = 179;

	public const int ElementId180 = 180;

	public const int ElementId181 = 181;

	public const int ElementId182 = 182;

	public const int ElementId183 = 183;

	/// <summary>
	/// 184 is the largest value defined, so code sizing a lookup by value needs at least 185 slots,
	/// even though the gaps leave some of them unused.
	/// </summary>
	public const int ElementId184 = 184;
}
