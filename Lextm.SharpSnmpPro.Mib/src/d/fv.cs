/*
 * Serves a fixed set of strings by decoding byte ranges of one shared UTF-8 buffer on demand and
 * keeping each decoded string for reuse. Each public accessor owns one slot in the string array
 * and one offset and length pair in the byte buffer. It returns the cached entry when there is
 * one, and otherwise passes its slot, offset and length to the private decoder, which decodes,
 * stores and returns the text. Both static arrays must be filled before the first accessor runs,
 * since nothing here allocates them. The decoder is the only code here that writes to the cache.
 */
using System.Text;

namespace d
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal partial class fv
    {
        /// <summary>
        /// Raw UTF-8 bytes for every entry, read only by offset and count. The last accessor reads
        /// 17 bytes at offset 7155, so the buffer needs at least 7172 bytes; a shorter array makes
        /// that call throw ArgumentOutOfRangeException from GetString rather than return text.
        /// Bytes changed after an entry has been cached are not reflected in that entry.
        /// </summary>
        internal static byte[] gi;

        /// <summary>
        /// Decoded strings indexed by accessor slot. Slots run from 0 through 353, so the array
        /// needs at least 354 elements. A null element means the slot has not been decoded yet, and
        /// a non-null one is returned unchanged. If the array itself is null, every accessor throws
        /// NullReferenceException on its first read.
        /// </summary>
        internal static string[] gj;

        /// <summary>
        /// Decodes count bytes starting at offset, stores the result in slot index and returns it.
        /// The three arguments are independent, so only the callers keep each slot paired with its
        /// byte range. Count is in bytes, not characters: six bytes that form three two-byte UTF-8
        /// sequences give a string of length 3.
        /// </summary>
        private static string gk(int index, int offset, int count)
        {
            // Encoding.UTF8 replaces malformed sequences with U+FFFD instead of throwing. A range
            // that cuts a multi-byte character in half still returns a string, with a replacement
            // character where the cut falls. A count of zero gives an empty string, which is
            // non-null and is cached like any other value.
            var value = Encoding.UTF8.GetString(gi, offset, count);
            // Storing the value before returning it is what lets later calls skip decoding. There
            // is no lock. Two threads that both see null can each decode the range and write the
            // slot; the later write replaces an equal string, so callers get equal text but
            // possibly different string instances.
            gj[index] = value;

            // Returning the local rather than re-reading the slot gives the caller this call's own
            // result, even if another thread has overwritten the slot in the meantime.
            return value;
        }

        /// <summary>
        /// Each accessor has this shape: the ?? operator returns the cache entry when it is
        /// non-null and only otherwise calls the decoder. Slot 0 covers bytes 0 through 22 (offset
        /// 0, count 23), which is the start of the buffer.
        /// </summary>
        public static string 핓() => gj[0] ?? gk(0, 0, 23);

        /// <summary>
        /// Ranges are laid out back to back. This one starts at 23, where slot 0's 23 bytes end,
        /// and its 9 bytes end at 32, where the next accessor begins. If an entry's length changes,
        /// every later offset must shift by the same amount, or neighbouring ranges will overlap or
        /// leave gaps.
        /// </summary>
        public static string 핈() => gj[1] ?? gk(1, 23, 9);

        public static string 핿() => gj[2] ?? gk(2, 32, 15);

        public static string 햌() => gj[3] ?? gk(3, 47, 22);

        public static string 하() => gj[4] ?? gk(4, 69, 4);

        public static string 핢() => gj[5] ?? gk(5, 73, 36);

        public static string 픭() => gj[6] ?? gk(6, 109, 12);

        /// <summary>
        /// A count of 1 reads a single byte. It decodes to a one-character string when the byte is
        /// below 0x80; a lone byte at 0x80 or above is not valid UTF-8 and becomes U+FFFD.
        /// </summary>
        public static string 핋() => gj[7] ?? gk(7, 121, 1);

        public static string 픳() => gj[8] ?? gk(8, 122, 86);

        public static string 픰() => gj[9] ?? gk(9, 208, 6);

        public static string 픺() => gj[10] ?? gk(10, 214, 14);

        /// <summary>
        /// This range spans offsets 228 through 343 (228 + 116 = 344), and slot 12 below starts at
        /// exactly 344.
        /// </summary>
        public static string 햢() => gj[11] ?? gk(11, 228, 116);

        public static string 행() => gj[12] ?? gk(12, 344, 1);

        public static string 핁() => gj[13] ?? gk(13, 345, 46);

        public static string 핆() => gj[14] ?? gk(14, 391, 38);

        public static string 핇() => gj[15] ?? gk(15, 429, 42);

        public static string 픻() => gj[16] ?? gk(16, 471, 50);

        public static string 햇() => gj[17] ?? gk(17, 521, 49);

        public static string 핹() => gj[18] ?? gk(18, 570, 47);

        public static string 픪() => gj[19] ?? gk(19, 617, 48);

        public static string 햊() => gj[20] ?? gk(20, 665, 50);

        public static string 햑() => gj[21] ?? gk(21, 715, 4);

        public static string 햄() => gj[22] ?? gk(22, 719, 35);

        public static string 핲() => gj[23] ?? gk(23, 754, 8);

        public static string 햍() => gj[24] ?? gk(24, 762, 12);

        public static string 픴() => gj[25] ?? gk(25, 774, 2);

        public static string 픿() => gj[26] ?? gk(26, 776, 21);

        public static string 핺() => gj[27] ?? gk(27, 797, 46);

        public static string 했() => gj[28] ?? gk(28, 843, 33);

        public static string 픸() => gj[29] ?? gk(29, 876, 6);

        public static string 픾() => gj[30] ?? gk(30, 882, 11);

        public static string 햘() => gj[31] ?? gk(31, 893, 1);

        public static string 픮() => gj[32] ?? gk(32, 894, 9);

        public static string 햐() => gj[33] ?? gk(33, 903, 1);

        public static string 핽() => gj[34] ?? gk(34, 904, 9);

        /// <summary>
        /// The entries around here alternate between one-byte and nine-byte ranges: 893 to 894, 894
        /// to 903, 903 to 904, 904 to 913, 913 to 914. The offsets still chain, because each offset
        /// equals the previous offset plus its count.
        /// </summary>
        public static string 핳() => gj[35] ?? gk(35, 913, 1);

        public static string 햏() => gj[36] ?? gk(36, 914, 9);

        public static string 햣() => gj[37] ?? gk(37, 923, 9);

        public static string 햃() => gj[38] ?? gk(38, 932, 7);

        public static string 핍() => gj[39] ?? gk(39, 939, 1);

        public static string 햒() => gj[40] ?? gk(40, 940, 9);

        public static string 햅() => gj[41] ?? gk(41, 949, 1);

        public static string 햜() => gj[42] ?? gk(42, 950, 7);

        public static string 픩() => gj[43] ?? gk(43, 957, 5);

        public static string 햝() => gj[44] ?? gk(44, 962, 1);

        public static string 핅() => gj[45] ?? gk(45, 963, 10);

        public static string 핡() => gj[46] ?? gk(46, 973, 21);

        public static string 핒() => gj[47] ?? gk(47, 994, 16);

        public static string 햦() => gj[48] ?? gk(48, 1010, 19);

        public static string 햠() => gj[49] ?? gk(49, 1029, 26);

        public static string 핟() => gj[50] ?? gk(50, 1055, 9);

        public static string 햆() => gj[51] ?? gk(51, 1064, 20);

        public static string 핼() => gj[52] ?? gk(52, 1084, 33);

        public static string 핥() => gj[53] ?? gk(53, 1117, 9);

        public static string 핱() => gj[54] ?? gk(54, 1126, 15);

        /// <summary>
        /// The three entries from slot 55 take 3, 2 and 37 bytes (1141 to 1144, 1144 to 1146, 1146
        /// to 1183). Short and long ranges share the same buffer and cache without any special
        /// handling.
        /// </summary>
        public static string 핔() => gj[55] ?? gk(55, 1141, 3);

        public static string 햨() => gj[56] ?? gk(56, 1144, 2);

        public static string 핰() => gj[57] ?? gk(57, 1146, 37);

        public static string 필() => gj[58] ?? gk(58, 1183, 10);

        public static string 햂() => gj[59] ?? gk(59, 1193, 11);

        public static string 픱() => gj[60] ?? gk(60, 1204, 14);

        public static string 햧() => gj[61] ?? gk(61, 1218, 21);

        public static string 핮() => gj[62] ?? gk(62, 1239, 27);

        public static string 햞() => gj[63] ?? gk(63, 1266, 23);

        public static string 햔() => gj[64] ?? gk(64, 1289, 3);

        public static string 햟() => gj[65] ?? gk(65, 1292, 5);

        public static string 핶() => gj[66] ?? gk(66, 1297, 15);

        public static string 핚() => gj[67] ?? gk(67, 1312, 2);

        public static string 햚() => gj[68] ?? gk(68, 1314, 36);

        public static string 픲() => gj[69] ?? gk(69, 1350, 34);

        public static string 픬() => gj[70] ?? gk(70, 1384, 30);

        public static string 핵() => gj[71] ?? gk(71, 1414, 9);

        public static string 핫() => gj[72] ?? gk(72, 1423, 18);

        public static string 핃() => gj[73] ?? gk(73, 1441, 7);

        public static string 픹() => gj[74] ?? gk(74, 1448, 18);

        public static string 핗() => gj[75] ?? gk(75, 1466, 6);

        /// <summary>
        /// A two-byte range such as 1472 to 1474 can hold two ASCII characters or one two-byte
        /// UTF-8 character. The string length is either 2 or 1, depending on the bytes.
        /// </summary>
        public static string 한() => gj[76] ?? gk(76, 1472, 2);

        public static string 핣() => gj[77] ?? gk(77, 1474, 35);

        public static string 합() => gj[78] ?? gk(78, 1509, 32);

        public static string 할() => gj[79] ?? gk(79, 1541, 31);

        public static string 학() => gj[80] ?? gk(80, 1572, 10);

        public static string 핸() => gj[81] ?? gk(81, 1582, 7);

        public static string 함() => gj[82] ?? gk(82, 1589, 23);

        public static string 햎() => gj[83] ?? gk(83, 1612, 41);

        public static string 핕() => gj[84] ?? gk(84, 1653, 10);

        public static string 핑() => gj[85] ?? gk(85, 1663, 4);

        public static string 핏() => gj[86] ?? gk(86, 1667, 20);

        public static string 픫() => gj[87] ?? gk(87, 1687, 29);

        public static string 핯() => gj[88] ?? gk(88, 1716, 23);

        public static string 핧() => gj[89] ?? gk(89, 1739, 9);

        public static string 핞() => gj[90] ?? gk(90, 1748, 25);

        public static string 햕() => gj[91] ?? gk(91, 1773, 31);

        public static string 핪() => gj[92] ?? gk(92, 1804, 10);

        public static string 햙() => gj[93] ?? gk(93, 1814, 16);

        public static string 핂() => gj[94] ?? gk(94, 1830, 44);

        public static string 핌() => gj[95] ?? gk(95, 1874, 27);

        public static string 햗() => gj[96] ?? gk(96, 1901, 7);

        public static string 햖() => gj[97] ?? gk(97, 1908, 8);

        public static string 햓() => gj[98] ?? gk(98, 1916, 8);

        public static string 향() => gj[99] ?? gk(99, 1924, 24);

        public static string 핉() => gj[100] ?? gk(100, 1948, 21);

        public static string 핤() => gj[101] ?? gk(101, 1969, 26);

        public static string 핾() => gj[102] ?? gk(102, 1995, 6);

        public static string 햡() => gj[103] ?? gk(103, 2001, 9);

        /// <summary>
        /// A 68-byte range starting at 2010 ends at 2078, which is the offset of the following
        /// accessor. A range this size is decoded only once, on the first call.
        /// </summary>
        public static string 항() => gj[104] ?? gk(104, 2010, 68);

        public static string 픯() => gj[105] ?? gk(105, 2078, 40);

        public static string 해() => gj[106] ?? gk(106, 2118, 1);

        public static string 핬() => gj[107] ?? gk(107, 2119, 56);

        public static string 픽() => gj[108] ?? gk(108, 2175, 2);

        public static string 햛() => gj[109] ?? gk(109, 2177, 76);

        public static string 핝() => gj[110] ?? gk(110, 2253, 1);

        public static string 핛() => gj[111] ?? gk(111, 2254, 44);

        public static string 픵() => gj[112] ?? gk(112, 2298, 25);

        public static string 피() => gj[113] ?? gk(113, 2323, 5);

        public static string 핊() => gj[114] ?? gk(114, 2328, 1);

        public static string 핖() => gj[115] ?? gk(115, 2329, 8);

        public static string 픷() => gj[116] ?? gk(116, 2337, 68);

        public static string 핻() => gj[117] ?? gk(117, 2405, 36);

        public static string 핐() => gj[118] ?? gk(118, 2441, 3);

        public static string 핦() => gj[119] ?? gk(119, 2444, 9);

        public static string 햀() => gj[120] ?? gk(120, 2453, 9);

        public static string 핀() => gj[121] ?? gk(121, 2462, 7);

        public static string 핎() => gj[122] ?? gk(122, 2469, 24);

        public static string 픶() => gj[123] ?? gk(123, 2493, 2);

        public static string 햤() => gj[124] ?? gk(124, 2495, 6);

        public static string 햁() => gj[125] ?? gk(125, 2501, 1);

        public static string 햋() => gj[126] ?? gk(126, 2502, 8);

        public static string 핷() => gj[127] ?? gk(127, 2510, 25);

        /// <summary>
        /// Names here gain a second character, but slots and offsets continue unchanged: slot 128
        /// follows slot 127, and 2510 + 25 = 2535. The index checked with ?? and the index passed
        /// to the decoder must be the same number. If they differ, the checked slot stays null, so
        /// every call decodes again and overwrites the other slot.
        /// </summary>
        public static string 핈핓() => gj[128] ?? gk(128, 2535, 23);

        public static string 핈핈() => gj[129] ?? gk(129, 2558, 10);

        public static string 핈핿() => gj[130] ?? gk(130, 2568, 31);

        public static string 핈햌() => gj[131] ?? gk(131, 2599, 31);

        public static string 핈하() => gj[132] ?? gk(132, 2630, 1);

        public static string 핈핢() => gj[133] ?? gk(133, 2631, 3);

        public static string 핈픭() => gj[134] ?? gk(134, 2634, 21);

        public static string 핈핋() => gj[135] ?? gk(135, 2655, 38);

        public static string 핈픳() => gj[136] ?? gk(136, 2693, 10);

        public static string 핈픰() => gj[137] ?? gk(137, 2703, 1);

        public static string 핈픺() => gj[138] ?? gk(138, 2704, 22);

        public static string 핈햢() => gj[139] ?? gk(139, 2726, 35);

        public static string 핈행() => gj[140] ?? gk(140, 2761, 10);

        public static string 핈핁() => gj[141] ?? gk(141, 2771, 25);

        public static string 핈핆() => gj[142] ?? gk(142, 2796, 24);

        /// <summary>
        /// Slots 143, 144 and 145 are consecutive one-byte ranges at 2820, 2821 and 2822.
        /// Reordering these accessors does not matter, but changing any of their offsets breaks the
        /// chain of ranges that follows.
        /// </summary>
        public static string 핈핇() => gj[143] ?? gk(143, 2820, 1);

        public static string 핈픻() => gj[144] ?? gk(144, 2821, 1);

        public static string 핈햇() => gj[145] ?? gk(145, 2822, 1);

        public static string 핈핹() => gj[146] ?? gk(146, 2823, 19);

        public static string 핈픪() => gj[147] ?? gk(147, 2842, 22);

        public static string 핈햊() => gj[148] ?? gk(148, 2864, 21);

        public static string 핈햑() => gj[149] ?? gk(149, 2885, 27);

        public static string 핈햄() => gj[150] ?? gk(150, 2912, 6);

        public static string 핈핲() => gj[151] ?? gk(151, 2918, 9);

        public static string 핈햍() => gj[152] ?? gk(152, 2927, 1);

        public static string 핈픴() => gj[153] ?? gk(153, 2928, 1);

        public static string 핈픿() => gj[154] ?? gk(154, 2929, 1);

        public static string 핈핺() => gj[155] ?? gk(155, 2930, 29);

        public static string 핈했() => gj[156] ?? gk(156, 2959, 28);

        public static string 핈픸() => gj[157] ?? gk(157, 2987, 26);

        public static string 핈픾() => gj[158] ?? gk(158, 3013, 14);

        public static string 핈햘() => gj[159] ?? gk(159, 3027, 13);

        public static string 핈픮() => gj[160] ?? gk(160, 3040, 13);

        public static string 핈햐() => gj[161] ?? gk(161, 3053, 13);

        public static string 핈핽() => gj[162] ?? gk(162, 3066, 29);

        public static string 핈핳() => gj[163] ?? gk(163, 3095, 30);

        public static string 핈햏() => gj[164] ?? gk(164, 3125, 40);

        public static string 핈햣() => gj[165] ?? gk(165, 3165, 4);

        public static string 핈햃() => gj[166] ?? gk(166, 3169, 2);

        public static string 핈핍() => gj[167] ?? gk(167, 3171, 5);

        public static string 핈햒() => gj[168] ?? gk(168, 3176, 5);

        public static string 핈햅() => gj[169] ?? gk(169, 3181, 9);

        public static string 핈햜() => gj[170] ?? gk(170, 3190, 3);

        public static string 핈픩() => gj[171] ?? gk(171, 3193, 3);

        public static string 핈햝() => gj[172] ?? gk(172, 3196, 34);

        public static string 핈핅() => gj[173] ?? gk(173, 3230, 46);

        public static string 핈핡() => gj[174] ?? gk(174, 3276, 6);

        public static string 핈핒() => gj[175] ?? gk(175, 3282, 5);

        public static string 핈햦() => gj[176] ?? gk(176, 3287, 8);

        public static string 핈햠() => gj[177] ?? gk(177, 3295, 10);

        /// <summary>
        /// At 94 bytes this range runs from 3305 to 3398, and slot 179 starts at 3399 = 3305 + 94.
        /// </summary>
        public static string 핈핟() => gj[178] ?? gk(178, 3305, 94);

        public static string 핈햆() => gj[179] ?? gk(179, 3399, 57);

        public static string 핈핼() => gj[180] ?? gk(180, 3456, 21);

        public static string 핈핥() => gj[181] ?? gk(181, 3477, 78);

        public static string 핈핱() => gj[182] ?? gk(182, 3555, 5);

        public static string 핈핔() => gj[183] ?? gk(183, 3560, 2);

        public static string 핈햨() => gj[184] ?? gk(184, 3562, 2);

        public static string 핈핰() => gj[185] ?? gk(185, 3564, 2);

        public static string 핈필() => gj[186] ?? gk(186, 3566, 37);

        public static string 핈햂() => gj[187] ?? gk(187, 3603, 65);

        public static string 핈픱() => gj[188] ?? gk(188, 3668, 58);

        public static string 핈햧() => gj[189] ?? gk(189, 3726, 2);

        public static string 핈핮() => gj[190] ?? gk(190, 3728, 4);

        public static string 핈햞() => gj[191] ?? gk(191, 3732, 1);

        public static string 핈햔() => gj[192] ?? gk(192, 3733, 14);

        public static string 핈햟() => gj[193] ?? gk(193, 3747, 15);

        public static string 핈핶() => gj[194] ?? gk(194, 3762, 4);

        public static string 핈핚() => gj[195] ?? gk(195, 3766, 5);

        public static string 핈햚() => gj[196] ?? gk(196, 3771, 1);

        public static string 핈픲() => gj[197] ?? gk(197, 3772, 2);

        public static string 핈픬() => gj[198] ?? gk(198, 3774, 2);

        public static string 핈핵() => gj[199] ?? gk(199, 3776, 1);

        /// <summary>
        /// After the run of short ranges from 3726 to 3776, this 35-byte range starts at 3777 and
        /// ends at 3812, where slot 201 begins.
        /// </summary>
        public static string 핈핫() => gj[200] ?? gk(200, 3777, 35);

        public static string 핈핃() => gj[201] ?? gk(201, 3812, 3);

        public static string 핈픹() => gj[202] ?? gk(202, 3815, 21);

        public static string 핈핗() => gj[203] ?? gk(203, 3836, 12);

        public static string 핈한() => gj[204] ?? gk(204, 3848, 12);

        public static string 핈핣() => gj[205] ?? gk(205, 3860, 3);

        public static string 핈합() => gj[206] ?? gk(206, 3863, 8);

        public static string 핈할() => gj[207] ?? gk(207, 3871, 4);

        public static string 핈학() => gj[208] ?? gk(208, 3875, 2);

        public static string 핈핸() => gj[209] ?? gk(209, 3877, 1);

        public static string 핈함() => gj[210] ?? gk(210, 3878, 1);

        public static string 핈햎() => gj[211] ?? gk(211, 3879, 4);

        public static string 핈핕() => gj[212] ?? gk(212, 3883, 18);

        public static string 핈핑() => gj[213] ?? gk(213, 3901, 20);

        public static string 핈핏() => gj[214] ?? gk(214, 3921, 11);

        public static string 핈픫() => gj[215] ?? gk(215, 3932, 17);

        public static string 핈핯() => gj[216] ?? gk(216, 3949, 21);

        public static string 핈핧() => gj[217] ?? gk(217, 3970, 31);

        public static string 핈핞() => gj[218] ?? gk(218, 4001, 24);

        public static string 핈햕() => gj[219] ?? gk(219, 4025, 36);

        public static string 핈핪() => gj[220] ?? gk(220, 4061, 36);

        public static string 핈햙() => gj[221] ?? gk(221, 4097, 58);

        public static string 핈핂() => gj[222] ?? gk(222, 4155, 72);

        public static string 핈핌() => gj[223] ?? gk(223, 4227, 68);

        public static string 핈햗() => gj[224] ?? gk(224, 4295, 20);

        public static string 핈햖() => gj[225] ?? gk(225, 4315, 43);

        public static string 핈햓() => gj[226] ?? gk(226, 4358, 42);

        public static string 핈향() => gj[227] ?? gk(227, 4400, 49);

        public static string 핈핉() => gj[228] ?? gk(228, 4449, 49);

        public static string 핈핤() => gj[229] ?? gk(229, 4498, 28);

        public static string 핈핾() => gj[230] ?? gk(230, 4526, 9);

        public static string 핈햡() => gj[231] ?? gk(231, 4535, 14);

        public static string 핈항() => gj[232] ?? gk(232, 4549, 55);

        public static string 핈픯() => gj[233] ?? gk(233, 4604, 9);

        public static string 핈해() => gj[234] ?? gk(234, 4613, 5);

        public static string 핈핬() => gj[235] ?? gk(235, 4618, 5);

        /// <summary>
        /// Slots 236 through 243 are mostly four-byte ranges, laid out at 4626, 4630, 4634 and so
        /// on up to 4650. Each one is a separate cache slot, even where ranges have the same
        /// length.
        /// </summary>
        public static string 핈픽() => gj[236] ?? gk(236, 4623, 3);

        public static string 핈햛() => gj[237] ?? gk(237, 4626, 4);

        public static string 핈핝() => gj[238] ?? gk(238, 4630, 4);

        public static string 핈핛() => gj[239] ?? gk(239, 4634, 4);

        public static string 핈픵() => gj[240] ?? gk(240, 4638, 4);

        public static string 핈피() => gj[241] ?? gk(241, 4642, 4);

        public static string 핈핊() => gj[242] ?? gk(242, 4646, 4);

        public static string 핈핖() => gj[243] ?? gk(243, 4650, 4);

        public static string 핈픷() => gj[244] ?? gk(244, 4654, 2);

        public static string 핈핻() => gj[245] ?? gk(245, 4656, 3);

        public static string 핈핐() => gj[246] ?? gk(246, 4659, 59);

        public static string 핈핦() => gj[247] ?? gk(247, 4718, 7);

        public static string 핈햀() => gj[248] ?? gk(248, 4725, 5);

        public static string 핈핀() => gj[249] ?? gk(249, 4730, 10);

        public static string 핈핎() => gj[250] ?? gk(250, 4740, 11);

        public static string 핈픶() => gj[251] ?? gk(251, 4751, 16);

        public static string 핈햤() => gj[252] ?? gk(252, 4767, 16);

        public static string 핈햁() => gj[253] ?? gk(253, 4783, 11);

        public static string 핈햋() => gj[254] ?? gk(254, 4794, 9);

        /// <summary>
        /// Slot 255 is the last slot named with the 핈 prefix. Its range ends at 4803 + 9 = 4812,
        /// which is the offset of slot 256.
        /// </summary>
        public static string 핈핷() => gj[255] ?? gk(255, 4803, 9);

        /// <summary>
        /// This group of names begins at slot 256 and offset 4812, continuing both sequences from
        /// the previous group without a break.
        /// </summary>
        public static string 핿핓() => gj[256] ?? gk(256, 4812, 14);

        public static string 핿핈() => gj[257] ?? gk(257, 4826, 15);

        public static string 핿핿() => gj[258] ?? gk(258, 4841, 14);

        public static string 핿햌() => gj[259] ?? gk(259, 4855, 8);

        public static string 핿하() => gj[260] ?? gk(260, 4863, 10);

        public static string 핿핢() => gj[261] ?? gk(261, 4873, 23);

        public static string 핿픭() => gj[262] ?? gk(262, 4896, 9);

        public static string 핿핋() => gj[263] ?? gk(263, 4905, 14);

        public static string 핿픳() => gj[264] ?? gk(264, 4919, 16);

        public static string 핿픰() => gj[265] ?? gk(265, 4935, 21);

        public static string 핿픺() => gj[266] ?? gk(266, 4956, 21);

        public static string 핿햢() => gj[267] ?? gk(267, 4977, 14);

        public static string 핿행() => gj[268] ?? gk(268, 4991, 15);

        public static string 핿핁() => gj[269] ?? gk(269, 5006, 20);

        /// <summary>
        /// A one-byte range at 5026 sits between a 20-byte and a 22-byte range: 5006 + 20 = 5026,
        /// and 5026 + 1 = 5027.
        /// </summary>
        public static string 핿핆() => gj[270] ?? gk(270, 5026, 1);

        public static string 핿핇() => gj[271] ?? gk(271, 5027, 22);

        public static string 핿픻() => gj[272] ?? gk(272, 5049, 7);

        public static string 핿햇() => gj[273] ?? gk(273, 5056, 5);

        public static string 핿핹() => gj[274] ?? gk(274, 5061, 4);

        public static string 핿픪() => gj[275] ?? gk(275, 5065, 9);

        public static string 핿햊() => gj[276] ?? gk(276, 5074, 4);

        public static string 핿햑() => gj[277] ?? gk(277, 5078, 6);

        public static string 핿햄() => gj[278] ?? gk(278, 5084, 3);

        public static string 핿핲() => gj[279] ?? gk(279, 5087, 7);

        public static string 핿햍() => gj[280] ?? gk(280, 5094, 8);

        public static string 핿픴() => gj[281] ?? gk(281, 5102, 10);

        public static string 핿픿() => gj[282] ?? gk(282, 5112, 35);

        public static string 핿핺() => gj[283] ?? gk(283, 5147, 5);

        public static string 핿했() => gj[284] ?? gk(284, 5152, 4);

        public static string 핿픸() => gj[285] ?? gk(285, 5156, 7);

        public static string 핿픾() => gj[286] ?? gk(286, 5163, 12);

        public static string 핿햘() => gj[287] ?? gk(287, 5175, 17);

        public static string 핿픮() => gj[288] ?? gk(288, 5192, 8);

        public static string 핿햐() => gj[289] ?? gk(289, 5200, 12);

        public static string 핿핽() => gj[290] ?? gk(290, 5212, 6);

        public static string 핿핳() => gj[291] ?? gk(291, 5218, 3);

        public static string 핿햏() => gj[292] ?? gk(292, 5221, 33);

        public static string 핿햣() => gj[293] ?? gk(293, 5254, 35);

        public static string 핿햃() => gj[294] ?? gk(294, 5289, 6);

        public static string 핿핍() => gj[295] ?? gk(295, 5295, 18);

        public static string 핿햒() => gj[296] ?? gk(296, 5313, 43);

        public static string 핿햅() => gj[297] ?? gk(297, 5356, 36);

        public static string 핿햜() => gj[298] ?? gk(298, 5392, 16);

        public static string 핿픩() => gj[299] ?? gk(299, 5408, 2);

        public static string 핿햝() => gj[300] ?? gk(300, 5410, 46);

        public static string 핿핅() => gj[301] ?? gk(301, 5456, 11);

        public static string 핿핡() => gj[302] ?? gk(302, 5467, 38);

        public static string 핿핒() => gj[303] ?? gk(303, 5505, 17);

        public static string 핿햦() => gj[304] ?? gk(304, 5522, 68);

        public static string 핿햠() => gj[305] ?? gk(305, 5590, 22);

        public static string 핿핟() => gj[306] ?? gk(306, 5612, 5);

        public static string 핿햆() => gj[307] ?? gk(307, 5617, 4);

        public static string 핿핼() => gj[308] ?? gk(308, 5621, 21);

        public static string 핿핥() => gj[309] ?? gk(309, 5642, 15);

        /// <summary>
        /// This is a 96-byte range from 5657 to 5752. The next slot begins at 5753, and the run of
        /// long ranges that follows continues the same chain.
        /// </summary>
        public static string 핿핱() => gj[310] ?? gk(310, 5657, 96);

        public static string 핿핔() => gj[311] ?? gk(311, 5753, 48);

        public static string 핿햨() => gj[312] ?? gk(312, 5801, 4);

        public static string 핿핰() => gj[313] ?? gk(313, 5805, 48);

        public static string 핿필() => gj[314] ?? gk(314, 5853, 47);

        public static string 핿햂() => gj[315] ?? gk(315, 5900, 49);

        public static string 핿픱() => gj[316] ?? gk(316, 5949, 49);

        public static string 핿햧() => gj[317] ?? gk(317, 5998, 53);

        public static string 핿핮() => gj[318] ?? gk(318, 6051, 53);

        public static string 핿햞() => gj[319] ?? gk(319, 6104, 49);

        public static string 핿햔() => gj[320] ?? gk(320, 6153, 46);

        public static string 핿햟() => gj[321] ?? gk(321, 6199, 42);

        public static string 핿핶() => gj[322] ?? gk(322, 6241, 43);

        public static string 핿핚() => gj[323] ?? gk(323, 6284, 9);

        public static string 핿햚() => gj[324] ?? gk(324, 6293, 6);

        public static string 핿픲() => gj[325] ?? gk(325, 6299, 9);

        public static string 핿픬() => gj[326] ?? gk(326, 6308, 10);

        public static string 핿핵() => gj[327] ?? gk(327, 6318, 10);

        public static string 핿핫() => gj[328] ?? gk(328, 6328, 11);

        public static string 핿핃() => gj[329] ?? gk(329, 6339, 14);

        public static string 핿픹() => gj[330] ?? gk(330, 6353, 21);

        /// <summary>
        /// At 113 bytes (6374 to 6486) this is one of the two longest ranges in the table; the
        /// other is slot 350's 114 bytes. The next accessor starts at 6487.
        /// </summary>
        public static string 핿핗() => gj[331] ?? gk(331, 6374, 113);

        public static string 핿한() => gj[332] ?? gk(332, 6487, 7);

        public static string 핿핣() => gj[333] ?? gk(333, 6494, 6);

        public static string 핿합() => gj[334] ?? gk(334, 6500, 14);

        public static string 핿할() => gj[335] ?? gk(335, 6514, 11);

        public static string 핿학() => gj[336] ?? gk(336, 6525, 68);

        public static string 핿핸() => gj[337] ?? gk(337, 6593, 9);

        public static string 핿함() => gj[338] ?? gk(338, 6602, 8);

        public static string 핿햎() => gj[339] ?? gk(339, 6610, 8);

        public static string 핿핕() => gj[340] ?? gk(340, 6618, 7);

        public static string 핿핑() => gj[341] ?? gk(341, 6625, 10);

        /// <summary>
        /// This is a 76-byte range from 6635 to 6710. The three-byte entry after it starts at 6711.
        /// </summary>
        public static string 핿핏() => gj[342] ?? gk(342, 6635, 76);

        public static string 핿픫() => gj[343] ?? gk(343, 6711, 3);

        public static string 핿핯() => gj[344] ?? gk(344, 6714, 14);

        public static string 핿핧() => gj[345] ?? gk(345, 6728, 51);

        public static string 핿핞() => gj[346] ?? gk(346, 6779, 99);

        public static string 핿햕() => gj[347] ?? gk(347, 6878, 86);

        public static string 핿핪() => gj[348] ?? gk(348, 6964, 36);

        public static string 핿햙() => gj[349] ?? gk(349, 7000, 15);

        /// <summary>
        /// This is the longest range at 114 bytes: 7015 + 114 = 7129, which is the offset of slot
        /// 351.
        /// </summary>
        public static string 핿핂() => gj[350] ?? gk(350, 7015, 114);

        public static string 핿핌() => gj[351] ?? gk(351, 7129, 17);

        public static string 핿햗() => gj[352] ?? gk(352, 7146, 9);

        /// <summary>
        /// This is the highest slot and the last range, at offset 7155 with 17 bytes. It sets the
        /// minimum sizes of 354 string slots and 7172 buffer bytes. A new entry would use slot 354
        /// at offset 7172, and both arrays would have to grow to match.
        /// </summary>
        public static string 핿햖() => gj[353] ?? gk(353, 7155, 17);
    }
}
