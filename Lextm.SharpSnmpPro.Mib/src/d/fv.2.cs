/*
 * Serves a numbered set of strings, entries 705 through 1011, through static parameterless
 * accessors on the partial class fv, one accessor per entry. Each accessor reads slot n of the
 * shared static collection fv.gj and returns that value whenever it is not null. Only a null slot
 * leads to a call to gk(n, a, b), whose result is returned instead. The accessor's number, the gj
 * index and gk's first argument are always the same n. Across consecutive accessors, each a equals
 * the previous a plus the previous b, so the (a, b) pairs tile one unbroken range from 11479 to
 * 60936 with no gap or overlap. No accessor calls another, so they can be used in any order.
 */
namespace d
{
	internal partial class fv
	{
		/// <summary>
		/// Opens the run of accessors with the smallest second argument in the sequence, 11479.
		/// Every later second argument is derived from it by adding each preceding third argument
		/// in turn.
		/// </summary>
		public static string GetString705()
		{
			return fv.gj[705] ?? gk(705, 11479, 8);
		}

		public static string GetString706()
		{
			// The previous call passed 11479 and 8, and 11479 + 8 = 11487 is exactly the second
			// argument used here. Changing any third argument means shifting the second argument
			// of every later accessor by the same difference, or the ranges would overlap or leave
			// a gap.
			return fv.gj[706] ?? gk(706, 11487, 12);
		}

		public static string GetString707()
		{
			return fv.gj[707] ?? gk(707, 11499, 5);
		}

		public static string GetString708()
		{
			return fv.gj[708] ?? gk(708, 11504, 6);
		}

		public static string GetString709()
		{
			// Only null leads to the fallback, because ?? evaluates its right operand only when
			// the left one is null. A slot holding any string, even an empty one, is returned as
			// it is, and gk(709, 11510, 11) is not evaluated.
			return fv.gj[709] ?? gk(709, 11510, 11);
		}

		public static string GetString710()
		{
			return fv.gj[710] ?? gk(710, 11521, 12);
		}

		public static string GetString711()
		{
			return fv.gj[711] ?? gk(711, 11533, 10);
		}

		public static string GetString712()
		{
			return fv.gj[712] ?? gk(712, 11543, 6);
		}

		public static string GetString713()
		{
			// The gj index, the accessor's number and gk's first argument must stay identical. If
			// a copied accessor updates only one or two of the three, the slot that is read and
			// the entry gk is asked for refer to different numbers.
			return fv.gj[713] ?? gk(713, 11549, 17);
		}

		public static string GetString714()
		{
			return fv.gj[714] ?? gk(714, 11566, 16);
		}

		public static string GetString715()
		{
			return fv.gj[715] ?? gk(715, 11582, 10);
		}

		public static string GetString716()
		{
			return fv.gj[716] ?? gk(716, 11592, 16);
		}

		public static string GetString717()
		{
			// Callers choose an entry by method name alone, since the accessors are static and
			// take no parameters. The entry number is fixed in three places inside the body.
			return fv.gj[717] ?? gk(717, 11608, 10);
		}

		public static string GetString718()
		{
			return fv.gj[718] ?? gk(718, 11618, 7);
		}

		public static string GetString719()
		{
			return fv.gj[719] ?? gk(719, 11625, 11);
		}

		public static string GetString720()
		{
			return fv.gj[720] ?? gk(720, 11636, 9);
		}

		public static string GetString721()
		{
			return fv.gj[721] ?? gk(721, 11645, 11);
		}

		public static string GetString722()
		{
			return fv.gj[722] ?? gk(722, 11656, 6);
		}

		public static string GetString723()
		{
			return fv.gj[723] ?? gk(723, 11662, 7);
		}

		public static string GetString724()
		{
			return fv.gj[724] ?? gk(724, 11669, 9);
		}

		public static string GetString725()
		{
			return fv.gj[725] ?? gk(725, 11678, 7);
		}

		public static string GetString726()
		{
			// Here 11685 + 14 = 11699, the second argument of GetString727. The third arguments
			// vary from entry to entry, so an entry's start can only be found by reading the
			// previous accessor or by adding up all the preceding third arguments from 11479.
			return fv.gj[726] ?? gk(726, 11685, 14);
		}

		public static string GetString727()
		{
			return fv.gj[727] ?? gk(727, 11699, 10);
		}

		public static string GetString728()
		{
			return fv.gj[728] ?? gk(728, 11709, 7);
		}

		public static string GetString729()
		{
			return fv.gj[729] ?? gk(729, 11716, 18);
		}

		public static string GetString730()
		{
			return fv.gj[730] ?? gk(730, 11734, 8);
		}

		public static string GetString731()
		{
			return fv.gj[731] ?? gk(731, 11742, 9);
		}

		public static string GetString732()
		{
			return fv.gj[732] ?? gk(732, 11751, 12);
		}

		public static string GetString733()
		{
			return fv.gj[733] ?? gk(733, 11763, 16);
		}

		public static string GetString734()
		{
			return fv.gj[734] ?? gk(734, 11779, 11);
		}

		public static string GetString735()
		{
			return fv.gj[735] ?? gk(735, 11790, 11);
		}

		public static string GetString736()
		{
			return fv.gj[736] ?? gk(736, 11801, 15);
		}

		public static string GetString737()
		{
			return fv.gj[737] ?? gk(737, 11816, 14);
		}

		public static string GetString738()
		{
			return fv.gj[738] ?? gk(738, 11830, 7);
		}

		public static string GetString739()
		{
			return fv.gj[739] ?? gk(739, 11837, 9);
		}

		public static string GetString740()
		{
			// This is one of the shortest pairs in this stretch: 11846 with 3 ends at 11849, which
			// GetString741 picks up as its second argument.
			return fv.gj[740] ?? gk(740, 11846, 3);
		}

		public static string GetString741()
		{
			return fv.gj[741] ?? gk(741, 11849, 5);
		}

		public static string GetString742()
		{
			return fv.gj[742] ?? gk(742, 11854, 5);
		}

		public static string GetString743()
		{
			return fv.gj[743] ?? gk(743, 11859, 3);
		}

		public static string GetString744()
		{
			return fv.gj[744] ?? gk(744, 11862, 6);
		}

		public static string GetString745()
		{
			return fv.gj[745] ?? gk(745, 11868, 9);
		}

		public static string GetString746()
		{
			return fv.gj[746] ?? gk(746, 11877, 11);
		}

		public static string GetString747()
		{
			return fv.gj[747] ?? gk(747, 11888, 12);
		}

		public static string GetString748()
		{
			return fv.gj[748] ?? gk(748, 11900, 4);
		}

		public static string GetString749()
		{
			return fv.gj[749] ?? gk(749, 11904, 7);
		}

		public static string GetString750()
		{
			return fv.gj[750] ?? gk(750, 11911, 9);
		}

		public static string GetString751()
		{
			return fv.gj[751] ?? gk(751, 11920, 7);
		}

		public static string GetString752()
		{
			return fv.gj[752] ?? gk(752, 11927, 5);
		}

		public static string GetString753()
		{
			return fv.gj[753] ?? gk(753, 11932, 4);
		}

		public static string GetString754()
		{
			return fv.gj[754] ?? gk(754, 11936, 7);
		}

		public static string GetString755()
		{
			return fv.gj[755] ?? gk(755, 11943, 9);
		}

		public static string GetString756()
		{
			return fv.gj[756] ?? gk(756, 11952, 7);
		}

		public static string GetString757()
		{
			return fv.gj[757] ?? gk(757, 11959, 4);
		}

		public static string GetString758()
		{
			return fv.gj[758] ?? gk(758, 11963, 12);
		}

		public static string GetString759()
		{
			return fv.gj[759] ?? gk(759, 11975, 5);
		}

		public static string GetString760()
		{
			return fv.gj[760] ?? gk(760, 11980, 5);
		}

		public static string GetString761()
		{
			// With a third argument of 2, the range runs from 11985 to 11987, and GetString762
			// starts there.
			return fv.gj[761] ?? gk(761, 11985, 2);
		}

		public static string GetString762()
		{
			return fv.gj[762] ?? gk(762, 11987, 7);
		}

		public static string GetString763()
		{
			return fv.gj[763] ?? gk(763, 11994, 6);
		}

		public static string GetString764()
		{
			return fv.gj[764] ?? gk(764, 12000, 4);
		}

		public static string GetString765()
		{
			return fv.gj[765] ?? gk(765, 12004, 8);
		}

		public static string GetString766()
		{
			return fv.gj[766] ?? gk(766, 12012, 8);
		}

		public static string GetString767()
		{
			// This is the last entry before a very large one: 12020 + 8 = 12028, the second
			// argument of GetString768.
			return fv.gj[767] ?? gk(767, 12020, 8);
		}

		public static string GetString768()
		{
			// This pair is far larger than its neighbours: 12028 + 22081 = 34109, so GetString769
			// jumps from the 12000s to 34109. The arithmetic is the same as for the small entries,
			// and the accessor does nothing different for a large third argument.
			return fv.gj[768] ?? gk(768, 12028, 22081);
		}

		public static string GetString769()
		{
			return fv.gj[769] ?? gk(769, 34109, 14);
		}

		public static string GetString770()
		{
			// A third argument of 1 is the minimum in this file; no accessor passes 0. The range
			// from 34123 to 34124 hands 34124 to GetString771.
			return fv.gj[770] ?? gk(770, 34123, 1);
		}

		public static string GetString771()
		{
			return fv.gj[771] ?? gk(771, 34124, 22);
		}

		public static string GetString772()
		{
			return fv.gj[772] ?? gk(772, 34146, 21);
		}

		public static string GetString773()
		{
			return fv.gj[773] ?? gk(773, 34167, 22);
		}

		public static string GetString774()
		{
			return fv.gj[774] ?? gk(774, 34189, 32);
		}

		public static string GetString775()
		{
			return fv.gj[775] ?? gk(775, 34221, 5);
		}

		public static string GetString776()
		{
			return fv.gj[776] ?? gk(776, 34226, 15);
		}

		public static string GetString777()
		{
			return fv.gj[777] ?? gk(777, 34241, 31);
		}

		public static string GetString778()
		{
			return fv.gj[778] ?? gk(778, 34272, 17);
		}

		public static string GetString779()
		{
			return fv.gj[779] ?? gk(779, 34289, 11);
		}

		public static string GetString780()
		{
			return fv.gj[780] ?? gk(780, 34300, 17);
		}

		public static string GetString781()
		{
			return fv.gj[781] ?? gk(781, 34317, 8);
		}

		public static string GetString782()
		{
			return fv.gj[782] ?? gk(782, 34325, 4);
		}

		public static string GetString783()
		{
			return fv.gj[783] ?? gk(783, 34329, 13);
		}

		public static string GetString784()
		{
			return fv.gj[784] ?? gk(784, 34342, 9);
		}

		public static string GetString785()
		{
			return fv.gj[785] ?? gk(785, 34351, 10);
		}

		public static string GetString786()
		{
			// This accessor and GetString787 each pass 1: 34361 + 1 = 34362 and 34362 + 1 = 34363,
			// which is the start used by GetString788.
			return fv.gj[786] ?? gk(786, 34361, 1);
		}

		public static string GetString787()
		{
			return fv.gj[787] ?? gk(787, 34362, 1);
		}

		public static string GetString788()
		{
			return fv.gj[788] ?? gk(788, 34363, 26);
		}

		public static string GetString789()
		{
			return fv.gj[789] ?? gk(789, 34389, 43);
		}

		public static string GetString790()
		{
			return fv.gj[790] ?? gk(790, 34432, 29);
		}

		public static string GetString791()
		{
			return fv.gj[791] ?? gk(791, 34461, 10);
		}

		public static string GetString792()
		{
			return fv.gj[792] ?? gk(792, 34471, 21);
		}

		public static string GetString793()
		{
			return fv.gj[793] ?? gk(793, 34492, 4);
		}

		public static string GetString794()
		{
			return fv.gj[794] ?? gk(794, 34496, 8);
		}

		public static string GetString795()
		{
			return fv.gj[795] ?? gk(795, 34504, 8);
		}

		public static string GetString796()
		{
			// Entries 794 to 797 all pass 8, so their second arguments step evenly through 34496,
			// 34504, 34512 and 34520. Then 34520 + 8 = 34528 feeds GetString798.
			return fv.gj[796] ?? gk(796, 34512, 8);
		}

		public static string GetString797()
		{
			return fv.gj[797] ?? gk(797, 34520, 8);
		}

		public static string GetString798()
		{
			return fv.gj[798] ?? gk(798, 34528, 6);
		}

		public static string GetString799()
		{
			return fv.gj[799] ?? gk(799, 34534, 19);
		}

		public static string GetString800()
		{
			return fv.gj[800] ?? gk(800, 34553, 33);
		}

		public static string GetString801()
		{
			// At 61, this is one of the larger third arguments outside the three biggest: 34586 +
			// 61 = 34647, which matches GetString802.
			return fv.gj[801] ?? gk(801, 34586, 61);
		}

		public static string GetString802()
		{
			return fv.gj[802] ?? gk(802, 34647, 26);
		}

		public static string GetString803()
		{
			return fv.gj[803] ?? gk(803, 34673, 1);
		}

		public static string GetString804()
		{
			return fv.gj[804] ?? gk(804, 34674, 2);
		}

		public static string GetString805()
		{
			return fv.gj[805] ?? gk(805, 34676, 2);
		}

		public static string GetString806()
		{
			return fv.gj[806] ?? gk(806, 34678, 33);
		}

		public static string GetString807()
		{
			return fv.gj[807] ?? gk(807, 34711, 27);
		}

		public static string GetString808()
		{
			return fv.gj[808] ?? gk(808, 34738, 19);
		}

		public static string GetString809()
		{
			return fv.gj[809] ?? gk(809, 34757, 32);
		}

		public static string GetString810()
		{
			return fv.gj[810] ?? gk(810, 34789, 2);
		}

		public static string GetString811()
		{
			return fv.gj[811] ?? gk(811, 34791, 1);
		}

		public static string GetString812()
		{
			return fv.gj[812] ?? gk(812, 34792, 9);
		}

		public static string GetString813()
		{
			return fv.gj[813] ?? gk(813, 34801, 9);
		}

		public static string GetString814()
		{
			return fv.gj[814] ?? gk(814, 34810, 14);
		}

		public static string GetString815()
		{
			return fv.gj[815] ?? gk(815, 34824, 7);
		}

		public static string GetString816()
		{
			return fv.gj[816] ?? gk(816, 34831, 16);
		}

		public static string GetString817()
		{
			// Entries 817 and 818 pass 45 and 44: 34847 + 45 = 34892 and 34892 + 44 = 34936, the
			// start of GetString819.
			return fv.gj[817] ?? gk(817, 34847, 45);
		}

		public static string GetString818()
		{
			return fv.gj[818] ?? gk(818, 34892, 44);
		}

		public static string GetString819()
		{
			return fv.gj[819] ?? gk(819, 34936, 2);
		}

		public static string GetString820()
		{
			return fv.gj[820] ?? gk(820, 34938, 7);
		}

		public static string GetString821()
		{
			return fv.gj[821] ?? gk(821, 34945, 50);
		}

		public static string GetString822()
		{
			return fv.gj[822] ?? gk(822, 34995, 12);
		}

		public static string GetString823()
		{
			return fv.gj[823] ?? gk(823, 35007, 9);
		}

		public static string GetString824()
		{
			return fv.gj[824] ?? gk(824, 35016, 4);
		}

		public static string GetString825()
		{
			return fv.gj[825] ?? gk(825, 35020, 7);
		}

		public static string GetString826()
		{
			return fv.gj[826] ?? gk(826, 35027, 13);
		}

		public static string GetString827()
		{
			return fv.gj[827] ?? gk(827, 35040, 4);
		}

		public static string GetString828()
		{
			return fv.gj[828] ?? gk(828, 35044, 9);
		}

		public static string GetString829()
		{
			return fv.gj[829] ?? gk(829, 35053, 6);
		}

		public static string GetString830()
		{
			return fv.gj[830] ?? gk(830, 35059, 18);
		}

		public static string GetString831()
		{
			return fv.gj[831] ?? gk(831, 35077, 8);
		}

		public static string GetString832()
		{
			return fv.gj[832] ?? gk(832, 35085, 5);
		}

		public static string GetString833()
		{
			return fv.gj[833] ?? gk(833, 35090, 1);
		}

		public static string GetString834()
		{
			return fv.gj[834] ?? gk(834, 35091, 4);
		}

		public static string GetString835()
		{
			return fv.gj[835] ?? gk(835, 35095, 2);
		}

		public static string GetString836()
		{
			return fv.gj[836] ?? gk(836, 35097, 8);
		}

		public static string GetString837()
		{
			return fv.gj[837] ?? gk(837, 35105, 44);
		}

		public static string GetString838()
		{
			return fv.gj[838] ?? gk(838, 35149, 11);
		}

		public static string GetString839()
		{
			return fv.gj[839] ?? gk(839, 35160, 28);
		}

		public static string GetString840()
		{
			return fv.gj[840] ?? gk(840, 35188, 10);
		}

		public static string GetString841()
		{
			// Here 35198 + 68 = 35266, the second argument of GetString842. A large third argument
			// shifts the start of every following entry but does not otherwise change how the
			// accessor behaves.
			return fv.gj[841] ?? gk(841, 35198, 68);
		}

		public static string GetString842()
		{
			return fv.gj[842] ?? gk(842, 35266, 13);
		}

		public static string GetString843()
		{
			return fv.gj[843] ?? gk(843, 35279, 38);
		}

		public static string GetString844()
		{
			return fv.gj[844] ?? gk(844, 35317, 13);
		}

		public static string GetString845()
		{
			return fv.gj[845] ?? gk(845, 35330, 40);
		}

		public static string GetString846()
		{
			return fv.gj[846] ?? gk(846, 35370, 4);
		}

		public static string GetString847()
		{
			return fv.gj[847] ?? gk(847, 35374, 51);
		}

		public static string GetString848()
		{
			return fv.gj[848] ?? gk(848, 35425, 7);
		}

		public static string GetString849()
		{
			return fv.gj[849] ?? gk(849, 35432, 22);
		}

		public static string GetString850()
		{
			return fv.gj[850] ?? gk(850, 35454, 28);
		}

		public static string GetString851()
		{
			return fv.gj[851] ?? gk(851, 35482, 23);
		}

		public static string GetString852()
		{
			return fv.gj[852] ?? gk(852, 35505, 11);
		}

		public static string GetString853()
		{
			return fv.gj[853] ?? gk(853, 35516, 37);
		}

		public static string GetString854()
		{
			return fv.gj[854] ?? gk(854, 35553, 35);
		}

		public static string GetString855()
		{
			return fv.gj[855] ?? gk(855, 35588, 25);
		}

		public static string GetString856()
		{
			return fv.gj[856] ?? gk(856, 35613, 12);
		}

		public static string GetString857()
		{
			return fv.gj[857] ?? gk(857, 35625, 6);
		}

		public static string GetString858()
		{
			return fv.gj[858] ?? gk(858, 35631, 49);
		}

		public static string GetString859()
		{
			return fv.gj[859] ?? gk(859, 35680, 30);
		}

		public static string GetString860()
		{
			return fv.gj[860] ?? gk(860, 35710, 5);
		}

		public static string GetString861()
		{
			return fv.gj[861] ?? gk(861, 35715, 57);
		}

		public static string GetString862()
		{
			return fv.gj[862] ?? gk(862, 35772, 5);
		}

		public static string GetString863()
		{
			return fv.gj[863] ?? gk(863, 35777, 57);
		}

		public static string GetString864()
		{
			return fv.gj[864] ?? gk(864, 35834, 14);
		}

		public static string GetString865()
		{
			return fv.gj[865] ?? gk(865, 35848, 6);
		}

		public static string GetString866()
		{
			return fv.gj[866] ?? gk(866, 35854, 13);
		}

		public static string GetString867()
		{
			return fv.gj[867] ?? gk(867, 35867, 20);
		}

		public static string GetString868()
		{
			return fv.gj[868] ?? gk(868, 35887, 15);
		}

		public static string GetString869()
		{
			return fv.gj[869] ?? gk(869, 35902, 26);
		}

		public static string GetString870()
		{
			return fv.gj[870] ?? gk(870, 35928, 16);
		}

		public static string GetString871()
		{
			return fv.gj[871] ?? gk(871, 35944, 12);
		}

		public static string GetString872()
		{
			return fv.gj[872] ?? gk(872, 35956, 4);
		}

		public static string GetString873()
		{
			// Entries 872 through 881 form a run of ten accessors that each pass 4. Their second
			// arguments rise from 35956 to 35992 in steps of 4, and 35992 + 4 = 35996 starts the
			// next run.
			return fv.gj[873] ?? gk(873, 35960, 4);
		}

		public static string GetString874()
		{
			return fv.gj[874] ?? gk(874, 35964, 4);
		}

		public static string GetString875()
		{
			return fv.gj[875] ?? gk(875, 35968, 4);
		}

		public static string GetString876()
		{
			return fv.gj[876] ?? gk(876, 35972, 4);
		}

		public static string GetString877()
		{
			return fv.gj[877] ?? gk(877, 35976, 4);
		}

		public static string GetString878()
		{
			return fv.gj[878] ?? gk(878, 35980, 4);
		}

		public static string GetString879()
		{
			return fv.gj[879] ?? gk(879, 35984, 4);
		}

		public static string GetString880()
		{
			return fv.gj[880] ?? gk(880, 35988, 4);
		}

		public static string GetString881()
		{
			return fv.gj[881] ?? gk(881, 35992, 4);
		}

		public static string GetString882()
		{
			// Entries 882 through 939 each pass 5, a run of 58 accessors. Their second arguments
			// follow 35996 + 5 × (n − 882), which gives 35996 for n = 882 and 36001 for n = 883.
			// The formula stops holding at GetString940, which passes 7.
			return fv.gj[882] ?? gk(882, 35996, 5);
		}

		public static string GetString883()
		{
			return fv.gj[883] ?? gk(883, 36001, 5);
		}

		public static string GetString884()
		{
			return fv.gj[884] ?? gk(884, 36006, 5);
		}

		public static string GetString885()
		{
			return fv.gj[885] ?? gk(885, 36011, 5);
		}

		public static string GetString886()
		{
			return fv.gj[886] ?? gk(886, 36016, 5);
		}

		public static string GetString887()
		{
			return fv.gj[887] ?? gk(887, 36021, 5);
		}

		public static string GetString888()
		{
			return fv.gj[888] ?? gk(888, 36026, 5);
		}

		public static string GetString889()
		{
			return fv.gj[889] ?? gk(889, 36031, 5);
		}

		public static string GetString890()
		{
			return fv.gj[890] ?? gk(890, 36036, 5);
		}

		public static string GetString891()
		{
			return fv.gj[891] ?? gk(891, 36041, 5);
		}

		public static string GetString892()
		{
			return fv.gj[892] ?? gk(892, 36046, 5);
		}

		public static string GetString893()
		{
			return fv.gj[893] ?? gk(893, 36051, 5);
		}

		public static string GetString894()
		{
			return fv.gj[894] ?? gk(894, 36056, 5);
		}

		public static string GetString895()
		{
			return fv.gj[895] ?? gk(895, 36061, 5);
		}

		public static string GetString896()
		{
			return fv.gj[896] ?? gk(896, 36066, 5);
		}

		public static string GetString897()
		{
			return fv.gj[897] ?? gk(897, 36071, 5);
		}

		public static string GetString898()
		{
			return fv.gj[898] ?? gk(898, 36076, 5);
		}

		public static string GetString899()
		{
			return fv.gj[899] ?? gk(899, 36081, 5);
		}

		public static string GetString900()
		{
			return fv.gj[900] ?? gk(900, 36086, 5);
		}

		public static string GetString901()
		{
			return fv.gj[901] ?? gk(901, 36091, 5);
		}

		public static string GetString902()
		{
			return fv.gj[902] ?? gk(902, 36096, 5);
		}

		public static string GetString903()
		{
			return fv.gj[903] ?? gk(903, 36101, 5);
		}

		public static string GetString904()
		{
			return fv.gj[904] ?? gk(904, 36106, 5);
		}

		public static string GetString905()
		{
			return fv.gj[905] ?? gk(905, 36111, 5);
		}

		public static string GetString906()
		{
			return fv.gj[906] ?? gk(906, 36116, 5);
		}

		public static string GetString907()
		{
			return fv.gj[907] ?? gk(907, 36121, 5);
		}

		public static string GetString908()
		{
			return fv.gj[908] ?? gk(908, 36126, 5);
		}

		public static string GetString909()
		{
			return fv.gj[909] ?? gk(909, 36131, 5);
		}

		public static string GetString910()
		{
			return fv.gj[910] ?? gk(910, 36136, 5);
		}

		public static string GetString911()
		{
			return fv.gj[911] ?? gk(911, 36141, 5);
		}

		public static string GetString912()
		{
			return fv.gj[912] ?? gk(912, 36146, 5);
		}

		public static string GetString913()
		{
			return fv.gj[913] ?? gk(913, 36151, 5);
		}

		public static string GetString914()
		{
			return fv.gj[914] ?? gk(914, 36156, 5);
		}

		public static string GetString915()
		{
			return fv.gj[915] ?? gk(915, 36161, 5);
		}

		public static string GetString916()
		{
			return fv.gj[916] ?? gk(916, 36166, 5);
		}

		public static string GetString917()
		{
			return fv.gj[917] ?? gk(917, 36171, 5);
		}

		public static string GetString918()
		{
			return fv.gj[918] ?? gk(918, 36176, 5);
		}

		public static string GetString919()
		{
			return fv.gj[919] ?? gk(919, 36181, 5);
		}

		public static string GetString920()
		{
			return fv.gj[920] ?? gk(920, 36186, 5);
		}

		public static string GetString921()
		{
			return fv.gj[921] ?? gk(921, 36191, 5);
		}

		public static string GetString922()
		{
			return fv.gj[922] ?? gk(922, 36196, 5);
		}

		public static string GetString923()
		{
			return fv.gj[923] ?? gk(923, 36201, 5);
		}

		public static string GetString924()
		{
			return fv.gj[924] ?? gk(924, 36206, 5);
		}

		public static string GetString925()
		{
			return fv.gj[925] ?? gk(925, 36211, 5);
		}

		public static string GetString926()
		{
			return fv.gj[926] ?? gk(926, 36216, 5);
		}

		public static string GetString927()
		{
			return fv.gj[927] ?? gk(927, 36221, 5);
		}

		public static string GetString928()
		{
			return fv.gj[928] ?? gk(928, 36226, 5);
		}

		public static string GetString929()
		{
			return fv.gj[929] ?? gk(929, 36231, 5);
		}

		public static string GetString930()
		{
			return fv.gj[930] ?? gk(930, 36236, 5);
		}

		public static string GetString931()
		{
			return fv.gj[931] ?? gk(931, 36241, 5);
		}

		public static string GetString932()
		{
			return fv.gj[932] ?? gk(932, 36246, 5);
		}

		public static string GetString933()
		{
			return fv.gj[933] ?? gk(933, 36251, 5);
		}

		public static string GetString934()
		{
			return fv.gj[934] ?? gk(934, 36256, 5);
		}

		public static string GetString935()
		{
			return fv.gj[935] ?? gk(935, 36261, 5);
		}

		public static string GetString936()
		{
			return fv.gj[936] ?? gk(936, 36266, 5);
		}

		public static string GetString937()
		{
			return fv.gj[937] ?? gk(937, 36271, 5);
		}

		public static string GetString938()
		{
			return fv.gj[938] ?? gk(938, 36276, 5);
		}

		public static string GetString939()
		{
			// This is the last accessor of the run of 5s: 35996 + 5 × 57 = 36281, and 36281 + 5 =
			// 36286 is where GetString940 starts.
			return fv.gj[939] ?? gk(939, 36281, 5);
		}

		public static string GetString940()
		{
			// GetString940 ends the run of 5s with a 7: 36286 + 7 = 36293. GetString941 then
			// passes 4 to reach 36297.
			return fv.gj[940] ?? gk(940, 36286, 7);
		}

		public static string GetString941()
		{
			return fv.gj[941] ?? gk(941, 36293, 4);
		}

		public static string GetString942()
		{
			// This is the largest third argument in the file: 36297 + 23128 = 59425, which
			// GetString943 uses as its second argument. This pair and the one in GetString768
			// together account for 45209 of the 49457 units that the file's pairs cover.
			return fv.gj[942] ?? gk(942, 36297, 23128);
		}

		public static string GetString943()
		{
			return fv.gj[943] ?? gk(943, 59425, 18);
		}

		public static string GetString944()
		{
			return fv.gj[944] ?? gk(944, 59443, 9);
		}

		public static string GetString945()
		{
			return fv.gj[945] ?? gk(945, 59452, 26);
		}

		public static string GetString946()
		{
			return fv.gj[946] ?? gk(946, 59478, 12);
		}

		public static string GetString947()
		{
			return fv.gj[947] ?? gk(947, 59490, 17);
		}

		public static string GetString948()
		{
			return fv.gj[948] ?? gk(948, 59507, 6);
		}

		public static string GetString949()
		{
			return fv.gj[949] ?? gk(949, 59513, 9);
		}

		public static string GetString950()
		{
			return fv.gj[950] ?? gk(950, 59522, 11);
		}

		public static string GetString951()
		{
			return fv.gj[951] ?? gk(951, 59533, 9);
		}

		public static string GetString952()
		{
			return fv.gj[952] ?? gk(952, 59542, 9);
		}

		public static string GetString953()
		{
			// Entries 953 and 954 each pass 2 and entry 955 passes 3: 59551 + 2 = 59553, 59553 + 2
			// = 59555 and 59555 + 3 = 59558.
			return fv.gj[953] ?? gk(953, 59551, 2);
		}

		public static string GetString954()
		{
			return fv.gj[954] ?? gk(954, 59553, 2);
		}

		public static string GetString955()
		{
			return fv.gj[955] ?? gk(955, 59555, 3);
		}

		public static string GetString956()
		{
			return fv.gj[956] ?? gk(956, 59558, 49);
		}

		public static string GetString957()
		{
			return fv.gj[957] ?? gk(957, 59607, 46);
		}

		public static string GetString958()
		{
			return fv.gj[958] ?? gk(958, 59653, 43);
		}

		public static string GetString959()
		{
			return fv.gj[959] ?? gk(959, 59696, 9);
		}

		public static string GetString960()
		{
			return fv.gj[960] ?? gk(960, 59705, 28);
		}

		public static string GetString961()
		{
			return fv.gj[961] ?? gk(961, 59733, 10);
		}

		public static string GetString962()
		{
			return fv.gj[962] ?? gk(962, 59743, 11);
		}

		public static string GetString963()
		{
			return fv.gj[963] ?? gk(963, 59754, 40);
		}

		public static string GetString964()
		{
			return fv.gj[964] ?? gk(964, 59794, 30);
		}

		public static string GetString965()
		{
			return fv.gj[965] ?? gk(965, 59824, 30);
		}

		public static string GetString966()
		{
			return fv.gj[966] ?? gk(966, 59854, 8);
		}

		public static string GetString967()
		{
			return fv.gj[967] ?? gk(967, 59862, 38);
		}

		public static string GetString968()
		{
			return fv.gj[968] ?? gk(968, 59900, 16);
		}

		public static string GetString969()
		{
			return fv.gj[969] ?? gk(969, 59916, 47);
		}

		public static string GetString970()
		{
			return fv.gj[970] ?? gk(970, 59963, 9);
		}

		public static string GetString971()
		{
			return fv.gj[971] ?? gk(971, 59972, 17);
		}

		public static string GetString972()
		{
			return fv.gj[972] ?? gk(972, 59989, 4);
		}

		public static string GetString973()
		{
			return fv.gj[973] ?? gk(973, 59993, 18);
		}

		public static string GetString974()
		{
			return fv.gj[974] ?? gk(974, 60011, 3);
		}

		public static string GetString975()
		{
			return fv.gj[975] ?? gk(975, 60014, 22);
		}

		public static string GetString976()
		{
			// Here 60036 + 55 = 60091, which GetString977 takes as its second argument.
			return fv.gj[976] ?? gk(976, 60036, 55);
		}

		public static string GetString977()
		{
			return fv.gj[977] ?? gk(977, 60091, 29);
		}

		public static string GetString978()
		{
			return fv.gj[978] ?? gk(978, 60120, 13);
		}

		public static string GetString979()
		{
			return fv.gj[979] ?? gk(979, 60133, 8);
		}

		public static string GetString980()
		{
			return fv.gj[980] ?? gk(980, 60141, 4);
		}

		public static string GetString981()
		{
			return fv.gj[981] ?? gk(981, 60145, 8);
		}

		public static string GetString982()
		{
			return fv.gj[982] ?? gk(982, 60153, 4);
		}

		public static string GetString983()
		{
			return fv.gj[983] ?? gk(983, 60157, 2);
		}

		public static string GetString984()
		{
			return fv.gj[984] ?? gk(984, 60159, 8);
		}

		public static string GetString985()
		{
			return fv.gj[985] ?? gk(985, 60167, 13);
		}

		public static string GetString986()
		{
			return fv.gj[986] ?? gk(986, 60180, 6);
		}

		public static string GetString987()
		{
			return fv.gj[987] ?? gk(987, 60186, 4);
		}

		public static string GetString988()
		{
			return fv.gj[988] ?? gk(988, 60190, 3);
		}

		public static string GetString989()
		{
			return fv.gj[989] ?? gk(989, 60193, 3);
		}

		public static string GetString990()
		{
			return fv.gj[990] ?? gk(990, 60196, 8);
		}

		public static string GetString991()
		{
			return fv.gj[991] ?? gk(991, 60204, 7);
		}

		public static string GetString992()
		{
			// This is another large pair: 60211 + 558 = 60769, the second argument of
			// GetString993. A mismatch anywhere before this point would show up as this sum no
			// longer equalling the next accessor's second argument.
			return fv.gj[992] ?? gk(992, 60211, 558);
		}

		public static string GetString993()
		{
			return fv.gj[993] ?? gk(993, 60769, 6);
		}

		public static string GetString994()
		{
			return fv.gj[994] ?? gk(994, 60775, 5);
		}

		public static string GetString995()
		{
			return fv.gj[995] ?? gk(995, 60780, 2);
		}

		public static string GetString996()
		{
			return fv.gj[996] ?? gk(996, 60782, 2);
		}

		public static string GetString997()
		{
			return fv.gj[997] ?? gk(997, 60784, 7);
		}

		public static string GetString998()
		{
			return fv.gj[998] ?? gk(998, 60791, 34);
		}

		public static string GetString999()
		{
			return fv.gj[999] ?? gk(999, 60825, 7);
		}

		public static string GetString1000()
		{
			// GetString1000 is the first accessor with a four-digit number. Like every other
			// entry, it passes its index, 1000, unchanged as gk's first argument and uses it to
			// read fv.gj.
			return fv.gj[1000] ?? gk(1000, 60832, 2);
		}

		public static string GetString1001()
		{
			return fv.gj[1001] ?? gk(1001, 60834, 10);
		}

		public static string GetString1002()
		{
			return fv.gj[1002] ?? gk(1002, 60844, 2);
		}

		public static string GetString1003()
		{
			return fv.gj[1003] ?? gk(1003, 60846, 18);
		}

		public static string GetString1004()
		{
			return fv.gj[1004] ?? gk(1004, 60864, 13);
		}

		public static string GetString1005()
		{
			return fv.gj[1005] ?? gk(1005, 60877, 7);
		}

		public static string GetString1006()
		{
			return fv.gj[1006] ?? gk(1006, 60884, 7);
		}

		public static string GetString1007()
		{
			return fv.gj[1007] ?? gk(1007, 60891, 8);
		}

		public static string GetString1008()
		{
			return fv.gj[1008] ?? gk(1008, 60899, 6);
		}

		public static string GetString1009()
		{
			return fv.gj[1009] ?? gk(1009, 60905, 17);
		}

		public static string GetString1010()
		{
			return fv.gj[1010] ?? gk(1010, 60922, 7);
		}

		public static string GetString1011()
		{
			// This accessor closes the sequence: 60929 + 7 = 60936 is the end of the last range,
			// and no accessor here starts at 60936. Because it reads fv.gj[1011], gj must hold at
			// least 1012 slots, or the index access throws before gk is considered.
			return fv.gj[1011] ?? gk(1011, 60929, 7);
		}
	}
}
