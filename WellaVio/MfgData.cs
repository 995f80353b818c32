/*
 * Lets named 16-bit and 32-bit values be read and written at fixed positions among the elements of
 * xx, inside the nested MfgData part of SE12Control. Every 16-bit property here stores its value
 * big-endian in two neighbouring elements, with the high byte at the lower index. The single
 * 32-bit property does the same across four elements. The symbol-table properties for groups Temp2
 * to Temp8 follow one rule: offset = 544 + 64*(N-2) + 2*(angle/45), plus 16 for a Q entry. Power
 * set-point and DAC properties use one word per dBm step. No state is kept outside xx and nothing
 * checks ranges, so calls can come in any order, and a write is seen by the next read of the same
 * indices.
 */
namespace WellaVio
{
    public partial class SE12Control 
    {
        public partial class MfgData
        {
#region "GOES Temp2 HDR Q decode tables"

            public int Goes300Sym225QTemp2
            {
                // Shift binds tighter than OR, so this reads as (xx[570] << 8) | xx[571], with 570
                // as the high byte. If 0x12 and 0x34 are stored there, the getter returns 0x1234,
                // which is 4660.
                get { return xx[570] << 8 | xx[571]; }
                // Writing 4660 (0x1234) puts 0x12 at 570 and 0x34 at 571, and the getter above
                // returns 4660 again. Only 0 to 65535 round-trips. In the default unchecked
                // context, 70000 stores 0x11 and 0x70 and reads back 4464, and -1 reads back as
                // 65535. In a checked context, a value whose shifted part exceeds 255 throws
                // OverflowException.
                set { xx[570] = (byte)(value >> 8); xx[571] = (byte)(value & 0xFF); }
            }

            public int Goes300Sym270QTemp2
            {
                // Inside a group, each 45-degree step moves the word by two bytes because every
                // entry is one 16-bit value, so 270 sits at 572, right after 225.
                get { return xx[572] << 8 | xx[573]; }
                set { xx[572] = (byte)(value >> 8); xx[573] = (byte)(value & 0xFF); }
            }

            public int Goes300Sym315QTemp2
            {
                // Offsets 570, 572 and 574 match 544 + 16 + 2*(angle/45) for angles 225, 270 and
                // 315. For 315 that is 560 + 14 = 574. This is the same rule the later groups use
                // with their own bases.
                get { return xx[574] << 8 | xx[575]; }
                // Any property added at indices already claimed here would overwrite these bytes
                // and change what the getter returns, because each property is tied to its index
                // constants and to nothing else.
                set { xx[574] = (byte)(value >> 8); xx[575] = (byte)(value & 0xFF); }
            }

#endregion
#region "GOES Temp3 HDR I and Q decode tables"

            //Goes300Sym0I
            public int Goes300Sym0ITemp3
            {
                get { return xx[608] << 8 | xx[609]; }
                // Writing 0 clears both bytes. Writing 65535 sets both to 0xFF. The higher byte
                // goes first, but neither write depends on the other.
                set { xx[608] = (byte)(value >> 8); xx[609] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45I
            public int Goes300Sym45ITemp3
            {
                get { return xx[610] << 8 | xx[611]; }
                set { xx[610] = (byte)(value >> 8); xx[611] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90I
            public int Goes300Sym90ITemp3
            {
                // 90/45 = 2, so this word sits at 608 + 2*2 = 612.
                get { return xx[612] << 8 | xx[613]; }
                set { xx[612] = (byte)(value >> 8); xx[613] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135I
            public int Goes300Sym135ITemp3
            {
                get { return xx[614] << 8 | xx[615]; }
                set { xx[614] = (byte)(value >> 8); xx[615] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180I
            public int Goes300Sym180ITemp3
            {
                get { return xx[616] << 8 | xx[617]; }
                set { xx[616] = (byte)(value >> 8); xx[617] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225I
            public int Goes300Sym225ITemp3
            {
                get { return xx[618] << 8 | xx[619]; }
                set { xx[618] = (byte)(value >> 8); xx[619] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270I
            public int Goes300Sym270ITemp3
            {
                get { return xx[620] << 8 | xx[621]; }
                set { xx[620] = (byte)(value >> 8); xx[621] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315I
            public int Goes300Sym315ITemp3
            {
                get { return xx[622] << 8 | xx[623]; }
                set { xx[622] = (byte)(value >> 8); xx[623] = (byte)(value & 0xFF); }
            }

            //Goes300Sym0Q
            public int Goes300Sym0QTemp3
            {
                get { return xx[624] << 8 | xx[625]; }
                set { xx[624] = (byte)(value >> 8); xx[625] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45Q
            public int Goes300Sym45QTemp3
            {
                get { return xx[626] << 8 | xx[627]; }
                set { xx[626] = (byte)(value >> 8); xx[627] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90Q
            public int Goes300Sym90QTemp3
            {
                get { return xx[628] << 8 | xx[629]; }
                set { xx[628] = (byte)(value >> 8); xx[629] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135Q
            public int Goes300Sym135QTemp3
            {
                get { return xx[630] << 8 | xx[631]; }
                set { xx[630] = (byte)(value >> 8); xx[631] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180Q
            public int Goes300Sym180QTemp3
            {
                get { return xx[632] << 8 | xx[633]; }
                set { xx[632] = (byte)(value >> 8); xx[633] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225Q
            public int Goes300Sym225QTemp3
            {
                get { return xx[634] << 8 | xx[635]; }
                set { xx[634] = (byte)(value >> 8); xx[635] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270Q
            public int Goes300Sym270QTemp3
            {
                get { return xx[636] << 8 | xx[637]; }
                set { xx[636] = (byte)(value >> 8); xx[637] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315Q
            public int Goes300Sym315QTemp3
            {
                // 638 to 639 is the last word of Temp3. No property here reads or writes 640 to
                // 671 before Temp4 begins at 672.
                get { return xx[638] << 8 | xx[639]; }
                set { xx[638] = (byte)(value >> 8); xx[639] = (byte)(value & 0xFF); }
            }
#endregion
#region "GOES Temp4 HDR I and Q decode tables"
            //Goes300Sym0I
            public int Goes300Sym0ITemp4
            {
                // Temp4 starts 64 bytes after Temp3 (608 + 64 = 672) and keeps the same inner
                // layout. Each Temp4 property therefore sits at its Temp3 counterpart's offset
                // plus 64.
                get { return xx[672] << 8 | xx[673]; }
                set { xx[672] = (byte)(value >> 8); xx[673] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45I
            public int Goes300Sym45ITemp4
            {
                get { return xx[674] << 8 | xx[675]; }
                set { xx[674] = (byte)(value >> 8); xx[675] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90I
            public int Goes300Sym90ITemp4
            {
                get { return xx[676] << 8 | xx[677]; }
                set { xx[676] = (byte)(value >> 8); xx[677] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135I
            public int Goes300Sym135ITemp4
            {
                get { return xx[678] << 8 | xx[679]; }
                set { xx[678] = (byte)(value >> 8); xx[679] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180I
            public int Goes300Sym180ITemp4
            {
                // Traced: 672 + 2*(180/45) = 672 + 8 = 680.
                get { return xx[680] << 8 | xx[681]; }
                set { xx[680] = (byte)(value >> 8); xx[681] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225I
            public int Goes300Sym225ITemp4
            {
                get { return xx[682] << 8 | xx[683]; }
                set { xx[682] = (byte)(value >> 8); xx[683] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270I
            public int Goes300Sym270ITemp4
            {
                get { return xx[684] << 8 | xx[685]; }
                set { xx[684] = (byte)(value >> 8); xx[685] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315I
            public int Goes300Sym315ITemp4
            {
                get { return xx[686] << 8 | xx[687]; }
                set { xx[686] = (byte)(value >> 8); xx[687] = (byte)(value & 0xFF); }
            }

            //Goes300Sym0Q
            public int Goes300Sym0QTemp4
            {
                // The Q half starts at 672 + 16 = 688.
                get { return xx[688] << 8 | xx[689]; }
                set { xx[688] = (byte)(value >> 8); xx[689] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45Q
            public int Goes300Sym45QTemp4
            {
                get { return xx[690] << 8 | xx[691]; }
                set { xx[690] = (byte)(value >> 8); xx[691] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90Q
            public int Goes300Sym90QTemp4
            {
                get { return xx[692] << 8 | xx[693]; }
                set { xx[692] = (byte)(value >> 8); xx[693] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135Q
            public int Goes300Sym135QTemp4
            {
                get { return xx[694] << 8 | xx[695]; }
                set { xx[694] = (byte)(value >> 8); xx[695] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180Q
            public int Goes300Sym180QTemp4
            {
                // The 180-degree Q word is at 688 + 2*4 = 696, the same as its Temp3 counterpart
                // at 632 plus 64.
                get { return xx[696] << 8 | xx[697]; }
                set { xx[696] = (byte)(value >> 8); xx[697] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225Q
            public int Goes300Sym225QTemp4
            {
                get { return xx[698] << 8 | xx[699]; }
                set { xx[698] = (byte)(value >> 8); xx[699] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270Q
            public int Goes300Sym270QTemp4
            {
                get { return xx[700] << 8 | xx[701]; }
                set { xx[700] = (byte)(value >> 8); xx[701] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315Q
            public int Goes300Sym315QTemp4
            {
                // Temp4 ends at 703. With the 64-byte stride, the next group starts at 736.
                get { return xx[702] << 8 | xx[703]; }
                set { xx[702] = (byte)(value >> 8); xx[703] = (byte)(value & 0xFF); }
            }
#endregion
#region "GOES Temp5 HDR I and Q decode tables"
            //Goes300Sym0I
            public int Goes300Sym0ITemp5
            {
                // The Temp5 base is 608 + 64*2 = 736, or 544 + 64*(5-2) by the general rule.
                get { return xx[736] << 8 | xx[737]; }
                set { xx[736] = (byte)(value >> 8); xx[737] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45I
            public int Goes300Sym45ITemp5
            {
                get { return xx[738] << 8 | xx[739]; }
                set { xx[738] = (byte)(value >> 8); xx[739] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90I
            public int Goes300Sym90ITemp5
            {
                get { return xx[740] << 8 | xx[741]; }
                set { xx[740] = (byte)(value >> 8); xx[741] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135I
            public int Goes300Sym135ITemp5
            {
                get { return xx[742] << 8 | xx[743]; }
                set { xx[742] = (byte)(value >> 8); xx[743] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180I
            public int Goes300Sym180ITemp5
            {
                get { return xx[744] << 8 | xx[745]; }
                set { xx[744] = (byte)(value >> 8); xx[745] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225I
            public int Goes300Sym225ITemp5
            {
                get { return xx[746] << 8 | xx[747]; }
                set { xx[746] = (byte)(value >> 8); xx[747] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270I
            public int Goes300Sym270ITemp5
            {
                // Traced: 736 + 2*(270/45) = 736 + 12 = 748.
                get { return xx[748] << 8 | xx[749]; }
                set { xx[748] = (byte)(value >> 8); xx[749] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315I
            public int Goes300Sym315ITemp5
            {
                get { return xx[750] << 8 | xx[751]; }
                set { xx[750] = (byte)(value >> 8); xx[751] = (byte)(value & 0xFF); }
            }

            //Goes300Sym0Q
            public int Goes300Sym0QTemp5
            {
                // Q for angle 0 is at 736 + 16 = 752.
                get { return xx[752] << 8 | xx[753]; }
                set { xx[752] = (byte)(value >> 8); xx[753] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45Q
            public int Goes300Sym45QTemp5
            {
                get { return xx[754] << 8 | xx[755]; }
                set { xx[754] = (byte)(value >> 8); xx[755] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90Q
            public int Goes300Sym90QTemp5
            {
                get { return xx[756] << 8 | xx[757]; }
                set { xx[756] = (byte)(value >> 8); xx[757] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135Q
            public int Goes300Sym135QTemp5
            {
                get { return xx[758] << 8 | xx[759]; }
                set { xx[758] = (byte)(value >> 8); xx[759] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180Q
            public int Goes300Sym180QTemp5
            {
                get { return xx[760] << 8 | xx[761]; }
                set { xx[760] = (byte)(value >> 8); xx[761] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225Q
            public int Goes300Sym225QTemp5
            {
                get { return xx[762] << 8 | xx[763]; }
                set { xx[762] = (byte)(value >> 8); xx[763] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270Q
            public int Goes300Sym270QTemp5
            {
                get { return xx[764] << 8 | xx[765]; }
                set { xx[764] = (byte)(value >> 8); xx[765] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315Q
            public int Goes300Sym315QTemp5
            {
                // 766 to 767 ends Temp5. No property here touches 768 to 799.
                get { return xx[766] << 8 | xx[767]; }
                set { xx[766] = (byte)(value >> 8); xx[767] = (byte)(value & 0xFF); }
            }
#endregion
#region "GOES Temp6 HDR I and Q decode tables"
            //Goes300Sym0I
            public int Goes300Sym0ITemp6
            {
                // The Temp6 base is 608 + 64*3 = 800. The layout inside the group is unchanged.
                get { return xx[800] << 8 | xx[801]; }
                set { xx[800] = (byte)(value >> 8); xx[801] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45I
            public int Goes300Sym45ITemp6
            {
                get { return xx[802] << 8 | xx[803]; }
                set { xx[802] = (byte)(value >> 8); xx[803] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90I
            public int Goes300Sym90ITemp6
            {
                get { return xx[804] << 8 | xx[805]; }
                set { xx[804] = (byte)(value >> 8); xx[805] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135I
            public int Goes300Sym135ITemp6
            {
                get { return xx[806] << 8 | xx[807]; }
                set { xx[806] = (byte)(value >> 8); xx[807] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180I
            public int Goes300Sym180ITemp6
            {
                get { return xx[808] << 8 | xx[809]; }
                set { xx[808] = (byte)(value >> 8); xx[809] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225I
            public int Goes300Sym225ITemp6
            {
                get { return xx[810] << 8 | xx[811]; }
                set { xx[810] = (byte)(value >> 8); xx[811] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270I
            public int Goes300Sym270ITemp6
            {
                get { return xx[812] << 8 | xx[813]; }
                set { xx[812] = (byte)(value >> 8); xx[813] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315I
            public int Goes300Sym315ITemp6
            {
                get { return xx[814] << 8 | xx[815]; }
                set { xx[814] = (byte)(value >> 8); xx[815] = (byte)(value & 0xFF); }
            }

            //Goes300Sym0Q
            public int Goes300Sym0QTemp6
            {
                get { return xx[816] << 8 | xx[817]; }
                set { xx[816] = (byte)(value >> 8); xx[817] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45Q
            public int Goes300Sym45QTemp6
            {
                get { return xx[818] << 8 | xx[819]; }
                set { xx[818] = (byte)(value >> 8); xx[819] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90Q
            public int Goes300Sym90QTemp6
            {
                get { return xx[820] << 8 | xx[821]; }
                set { xx[820] = (byte)(value >> 8); xx[821] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135Q
            public int Goes300Sym135QTemp6
            {
                get { return xx[822] << 8 | xx[823]; }
                set { xx[822] = (byte)(value >> 8); xx[823] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180Q
            public int Goes300Sym180QTemp6
            {
                // The Q half starts at 816, so 180 degrees lands at 816 + 8 = 824.
                get { return xx[824] << 8 | xx[825]; }
                set { xx[824] = (byte)(value >> 8); xx[825] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225Q
            public int Goes300Sym225QTemp6
            {
                get { return xx[826] << 8 | xx[827]; }
                set { xx[826] = (byte)(value >> 8); xx[827] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270Q
            public int Goes300Sym270QTemp6
            {
                get { return xx[828] << 8 | xx[829]; }
                set { xx[828] = (byte)(value >> 8); xx[829] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315Q
            public int Goes300Sym315QTemp6
            {
                get { return xx[830] << 8 | xx[831]; }
                // 830 to 831 closes Temp6. The Temp7 base follows the stride at 864.
                set { xx[830] = (byte)(value >> 8); xx[831] = (byte)(value & 0xFF); }
            }
#endregion
#region "GOES Temp7 HDR I and Q decode tables"
            //Goes300Sym0I
            public int Goes300Sym0ITemp7
            {
                // The Temp7 base is 608 + 64*4 = 864.
                get { return xx[864] << 8 | xx[865]; }
                set { xx[864] = (byte)(value >> 8); xx[865] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45I
            public int Goes300Sym45ITemp7
            {
                get { return xx[866] << 8 | xx[867]; }
                set { xx[866] = (byte)(value >> 8); xx[867] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90I
            public int Goes300Sym90ITemp7
            {
                get { return xx[868] << 8 | xx[869]; }
                set { xx[868] = (byte)(value >> 8); xx[869] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135I
            public int Goes300Sym135ITemp7
            {
                get { return xx[870] << 8 | xx[871]; }
                set { xx[870] = (byte)(value >> 8); xx[871] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180I
            public int Goes300Sym180ITemp7
            {
                get { return xx[872] << 8 | xx[873]; }
                set { xx[872] = (byte)(value >> 8); xx[873] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225I
            public int Goes300Sym225ITemp7
            {
                get { return xx[874] << 8 | xx[875]; }
                set { xx[874] = (byte)(value >> 8); xx[875] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270I
            public int Goes300Sym270ITemp7
            {
                get { return xx[876] << 8 | xx[877]; }
                set { xx[876] = (byte)(value >> 8); xx[877] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315I
            public int Goes300Sym315ITemp7
            {
                get { return xx[878] << 8 | xx[879]; }
                set { xx[878] = (byte)(value >> 8); xx[879] = (byte)(value & 0xFF); }
            }

            //Goes300Sym0Q
            public int Goes300Sym0QTemp7
            {
                get { return xx[880] << 8 | xx[881]; }
                set { xx[880] = (byte)(value >> 8); xx[881] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45Q
            public int Goes300Sym45QTemp7
            {
                get { return xx[882] << 8 | xx[883]; }
                set { xx[882] = (byte)(value >> 8); xx[883] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90Q
            public int Goes300Sym90QTemp7
            {
                get { return xx[884] << 8 | xx[885]; }
                set { xx[884] = (byte)(value >> 8); xx[885] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135Q
            public int Goes300Sym135QTemp7
            {
                // Traced: 864 + 16 + 2*(135/45) = 880 + 6 = 886.
                get { return xx[886] << 8 | xx[887]; }
                set { xx[886] = (byte)(value >> 8); xx[887] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180Q
            public int Goes300Sym180QTemp7
            {
                get { return xx[888] << 8 | xx[889]; }
                set { xx[888] = (byte)(value >> 8); xx[889] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225Q
            public int Goes300Sym225QTemp7
            {
                get { return xx[890] << 8 | xx[891]; }
                set { xx[890] = (byte)(value >> 8); xx[891] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270Q
            public int Goes300Sym270QTemp7
            {
                get { return xx[892] << 8 | xx[893]; }
                set { xx[892] = (byte)(value >> 8); xx[893] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315Q
            public int Goes300Sym315QTemp7
            {
                // 894 to 895 ends Temp7. No property here touches 896 to 927.
                get { return xx[894] << 8 | xx[895]; }
                set { xx[894] = (byte)(value >> 8); xx[895] = (byte)(value & 0xFF); }
            }
#endregion
#region "GOES Temp8 HDR I and Q decode tables"
            //Goes300Sym0I
            public int Goes300Sym0ITemp8
            {
                // The Temp8 base is 608 + 64*5 = 928. It is the highest group of symbol words
                // declared here.
                get { return xx[928] << 8 | xx[929]; }
                set { xx[928] = (byte)(value >> 8); xx[929] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45I
            public int Goes300Sym45ITemp8
            {
                get { return xx[930] << 8 | xx[931]; }
                set { xx[930] = (byte)(value >> 8); xx[931] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90I
            public int Goes300Sym90ITemp8
            {
                get { return xx[932] << 8 | xx[933]; }
                set { xx[932] = (byte)(value >> 8); xx[933] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135I
            public int Goes300Sym135ITemp8
            {
                get { return xx[934] << 8 | xx[935]; }
                set { xx[934] = (byte)(value >> 8); xx[935] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180I
            public int Goes300Sym180ITemp8
            {
                get { return xx[936] << 8 | xx[937]; }
                set { xx[936] = (byte)(value >> 8); xx[937] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225I
            public int Goes300Sym225ITemp8
            {
                get { return xx[938] << 8 | xx[939]; }
                set { xx[938] = (byte)(value >> 8); xx[939] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270I
            public int Goes300Sym270ITemp8
            {
                get { return xx[940] << 8 | xx[941]; }
                set { xx[940] = (byte)(value >> 8); xx[941] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315I
            public int Goes300Sym315ITemp8
            {
                get { return xx[942] << 8 | xx[943]; }
                set { xx[942] = (byte)(value >> 8); xx[943] = (byte)(value & 0xFF); }
            }

            //Goes300Sym0Q
            public int Goes300Sym0QTemp8
            {
                get { return xx[944] << 8 | xx[945]; }
                set { xx[944] = (byte)(value >> 8); xx[945] = (byte)(value & 0xFF); }
            }

            //Goes300Sym45Q
            public int Goes300Sym45QTemp8
            {
                get { return xx[946] << 8 | xx[947]; }
                set { xx[946] = (byte)(value >> 8); xx[947] = (byte)(value & 0xFF); }
            }

            //Goes300Sym90Q
            public int Goes300Sym90QTemp8
            {
                get { return xx[948] << 8 | xx[949]; }
                set { xx[948] = (byte)(value >> 8); xx[949] = (byte)(value & 0xFF); }
            }

            //Goes300Sym135Q
            public int Goes300Sym135QTemp8
            {
                get { return xx[950] << 8 | xx[951]; }
                set { xx[950] = (byte)(value >> 8); xx[951] = (byte)(value & 0xFF); }
            }

            //Goes300Sym180Q
            public int Goes300Sym180QTemp8
            {
                get { return xx[952] << 8 | xx[953]; }
                set { xx[952] = (byte)(value >> 8); xx[953] = (byte)(value & 0xFF); }
            }

            //Goes300Sym225Q
            public int Goes300Sym225QTemp8
            {
                get { return xx[954] << 8 | xx[955]; }
                set { xx[954] = (byte)(value >> 8); xx[955] = (byte)(value & 0xFF); }
            }

            //Goes300Sym270Q
            public int Goes300Sym270QTemp8
            {
                get { return xx[956] << 8 | xx[957]; }
                set { xx[956] = (byte)(value >> 8); xx[957] = (byte)(value & 0xFF); }
            }

            //Goes300Sym315Q
            public int Goes300Sym315QTemp8
            {
                // 958 to 959 is the highest symbol-table word. The power set-point words start at
                // 992.
                get { return xx[958] << 8 | xx[959]; }
                set { xx[958] = (byte)(value >> 8); xx[959] = (byte)(value & 0xFF); }
            }
#endregion

#region "RX Power Set.Point Tables"

            //Current OEM Tx Output Power for LRIT with High Power Setting @ 22 deg C - 42 dBm
            public int RfPwrSetpointHighPwrLowTempAdjust
            {
                // Declaration order does not match byte order here. The 42 and 41 dBm words at
                // 1236 and 1238 come first in the store, and this word follows at 1240 to 1241.
                // Moving a declaration changes nothing, because only the index constants decide
                // placement.
                get { return xx[1240] << 8 | xx[1241]; }
                // This uses the same 16-bit big-endian packing as every table above. A value of
                // 300 (0x012C) stores 0x01 at 1240 and 0x2C at 1241.
                set { xx[1240] = (byte)(value >> 8); xx[1241] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for LRIT with Low Power Setting @ 22 deg C - 42 dBm
            public int RfPwrSetpointMeteosat_42dbm
            {
                // This word is at 1236 to 1237. Its DAC partner below sits 8 bytes higher at 1244
                // to 1245. The same +8 holds for the 41 dBm pair (1238 to 1246) and for the pair
                // at 1240 (to 1248).
                get { return xx[1236] << 8 | xx[1237]; }
                set { xx[1236] = (byte)(value >> 8); xx[1237] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for LRIT with Low Power Setting @ 22 deg C - 41 dBm
            public int RfPwrSetpointMeteosat_41dbm
            {
                get { return xx[1238] << 8 | xx[1239]; }
                set { xx[1238] = (byte)(value >> 8); xx[1239] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 40 dBm
            public int RfPwrSetpointGoesHdr2_40dbm
            {
                // This table runs from 40 dBm at 992 down to 27 dBm at 1018, one word per dBm
                // step. The offset is 992 + 2*(40 - dBm), so 33 dBm gives 992 + 14 = 1006.
                get { return xx[992] << 8 | xx[993]; }
                set { xx[992] = (byte)(value >> 8); xx[993] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 39 dBm
            public int RfPwrSetpointGoesHdr2_39dbm
            {
                get { return xx[994] << 8 | xx[995]; }
                set { xx[994] = (byte)(value >> 8); xx[995] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 38 dBm
            public int RfPwrSetpointGoesHdr2_38dbm
            {
                // For 38 dBm: 992 + 2*(40 - 38) = 996.
                get { return xx[996] << 8 | xx[997]; }
                set { xx[996] = (byte)(value >> 8); xx[997] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 37 dBm
            public int RfPwrSetpointGoesHdr2_37dbm
            {
                get { return xx[998] << 8 | xx[999]; }
                set { xx[998] = (byte)(value >> 8); xx[999] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 36 dBm
            public int RfPwrSetpointGoesHdr2_36dbm
            {
                // For 36 dBm: 992 + 8 = 1000.
                get { return xx[1000] << 8 | xx[1001]; }
                set { xx[1000] = (byte)(value >> 8); xx[1001] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 35 dBm
            public int RfPwrSetpointGoesHdr2_35dbm
            {
                get { return xx[1002] << 8 | xx[1003]; }
                set { xx[1002] = (byte)(value >> 8); xx[1003] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 34 dBm
            public int RfPwrSetpointGoesHdr2_34dbm
            {
                get { return xx[1004] << 8 | xx[1005]; }
                set { xx[1004] = (byte)(value >> 8); xx[1005] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 33 dBm
            public int RfPwrSetpointGoesHdr2_33dbm
            {
                get { return xx[1006] << 8 | xx[1007]; }
                set { xx[1006] = (byte)(value >> 8); xx[1007] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 32 dBm
            public int RfPwrSetpointGoesHdr2_32dbm
            {
                get { return xx[1008] << 8 | xx[1009]; }
                set { xx[1008] = (byte)(value >> 8); xx[1009] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 31 dBm
            public int RfPwrSetpointGoesHdr2_31dbm
            {
                get { return xx[1010] << 8 | xx[1011]; }
                set { xx[1010] = (byte)(value >> 8); xx[1011] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 30 dBm
            public int RfPwrSetpointGoesHdr2_30dbm
            {
                // For 30 dBm: 992 + 2*10 = 1012.
                get { return xx[1012] << 8 | xx[1013]; }
                set { xx[1012] = (byte)(value >> 8); xx[1013] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 29 dBm
            public int RfPwrSetpointGoesHdr2_29dbm
            {
                get { return xx[1014] << 8 | xx[1015]; }
                set { xx[1014] = (byte)(value >> 8); xx[1015] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 28 dBm
            public int RfPwrSetpointGoesHdr2_28dbm
            {
                get { return xx[1016] << 8 | xx[1017]; }
                set { xx[1016] = (byte)(value >> 8); xx[1017] = (byte)(value & 0xFF); }
            }

            //Current OEM Tx Output Power for GOES DCS with Low Power Setting (-22º to -17º C) - 27 dBm
            public int RfPwrSetpointGoesHdr2_27dbm
            {
                // The 27 dBm word ends at 1019. The DAC table begins at 1020 with no gap.
                get { return xx[1018] << 8 | xx[1019]; }
                set { xx[1018] = (byte)(value >> 8); xx[1019] = (byte)(value & 0xFF); }
            }

            //DAC Values for LRIT High Power - 26 dBm
            public int RfPwrDacInitHighPwrLowTempAdjust
            {
                // This DAC word at 1248 to 1249 is the highest of the six words spanning 1236 to
                // 1249. No property here uses 1242 to 1243.
                get { return xx[1248] << 8 | xx[1249]; }
                set { xx[1248] = (byte)(value >> 8); xx[1249] = (byte)(value & 0xFF); }
            }

            //DAC Values for LRIT Low Power @ 22 deg C - 42dBm
            public int RfPwrDacInitMeteosat_42dbm
            {
                // 1244 to 1245 is the set-point word at 1236 plus 8.
                get { return xx[1244] << 8 | xx[1245]; }
                set { xx[1244] = (byte)(value >> 8); xx[1245] = (byte)(value & 0xFF); }
            }

            //DAC Values for LRIT with Low Power Setting @ 22 deg C - 41dBm
            public int RfPwrDacInitMeteosat_41dbm
            {
                get { return xx[1246] << 8 | xx[1247]; }
                set { xx[1246] = (byte)(value >> 8); xx[1247] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 40dBm
            public int RfPwrDacInitGoesHdr2_40dbm
            {
                // GOES DAC offset = 1020 + 2*(40 - dBm). That is the set-point offset for the same
                // dBm plus 28, so for 40 dBm, 992 + 28 = 1020.
                get { return xx[1020] << 8 | xx[1021]; }
                set { xx[1020] = (byte)(value >> 8); xx[1021] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 39dBm
            public int RfPwrDacInitGoesHdr2_39dbm
            {
                get { return xx[1022] << 8 | xx[1023]; }
                set { xx[1022] = (byte)(value >> 8); xx[1023] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 38dBm
            public int RfPwrDacInitGoesHdr2_38dbm
            {
                get { return xx[1024] << 8 | xx[1025]; }
                set { xx[1024] = (byte)(value >> 8); xx[1025] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 37dBm
            public int RfPwrDacInitGoesHdr2_37dbm
            {
                // For 37 dBm: 1020 + 6 = 1026. Its set-point partner is 1026 - 28 = 998.
                get { return xx[1026] << 8 | xx[1027]; }
                set { xx[1026] = (byte)(value >> 8); xx[1027] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 36dBm
            public int RfPwrDacInitGoesHdr2_36dbm
            {
                get { return xx[1028] << 8 | xx[1029]; }
                set { xx[1028] = (byte)(value >> 8); xx[1029] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 35dBm
            public int RfPwrDacInitGoesHdr2_35dbm
            {
                get { return xx[1030] << 8 | xx[1031]; }
                set { xx[1030] = (byte)(value >> 8); xx[1031] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 34dBm
            public int RfPwrDacInitGoesHdr2_34dbm
            {
                // For 34 dBm: 1020 + 12 = 1032. Its partner is 1004.
                get { return xx[1032] << 8 | xx[1033]; }
                set { xx[1032] = (byte)(value >> 8); xx[1033] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 33dBm
            public int RfPwrDacInitGoesHdr2_33dbm
            {
                get { return xx[1034] << 8 | xx[1035]; }
                set { xx[1034] = (byte)(value >> 8); xx[1035] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 32dBm
            public int RfPwrDacInitGoesHdr2_32dbm
            {
                get { return xx[1036] << 8 | xx[1037]; }
                set { xx[1036] = (byte)(value >> 8); xx[1037] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 31dBm
            public int RfPwrDacInitGoesHdr2_31dbm
            {
                // For 31 dBm: 1020 + 18 = 1038. Its partner is 1010.
                get { return xx[1038] << 8 | xx[1039]; }
                set { xx[1038] = (byte)(value >> 8); xx[1039] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 30dBm
            public int RfPwrDacInitGoesHdr2_30dbm
            {
                get { return xx[1040] << 8 | xx[1041]; }
                set { xx[1040] = (byte)(value >> 8); xx[1041] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 29dBm
            public int RfPwrDacInitGoesHdr2_29dbm
            {
                get { return xx[1042] << 8 | xx[1043]; }
                set { xx[1042] = (byte)(value >> 8); xx[1043] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 28dBm 
            public int RfPwrDacInitGoesHdr2_28dbm
            {
                // For 28 dBm: 1020 + 24 = 1044.
                get { return xx[1044] << 8 | xx[1045]; }
                set { xx[1044] = (byte)(value >> 8); xx[1045] = (byte)(value & 0xFF); }
            }

            //DAC Values for GOES DCS with Low Power Setting - 27dBm
            public int RfPwrDacInitGoesHdr2_27dbm
            {
                // 1046 to 1047 is the last word of this table. The 32-bit value below continues
                // directly at 1048.
                get { return xx[1046] << 8 | xx[1047]; }
                // The same 0 to 65535 range applies as for the symbol tables. Larger or negative
                // values lose their upper bits in an unchecked context.
                set { xx[1046] = (byte)(value >> 8); xx[1047] = (byte)(value & 0xFF); }
            }
            
            #endregion


    /// <summary>
    /// Four bytes at 1048 to 1051, most significant first. Shifting xx[1048] by 24 reaches the sign
    /// bit, so a first byte of 0x80 or more gives a negative int; FF FF FF FE reads as -2. The
    /// setter masks each shifted value with 0xFF before the cast, because shift binds tighter than
    /// &amp;. So -2 stores FF FF FF FE and reads back -2. Every int round-trips, and no cast
    /// overflows even when checked.
    /// </summary>
    public int GoesHdr2_TcxoTempErrorTod { get { return xx[1048] << 24 | xx[1049] << 16 | xx[1050] << 8 | xx[1051]; } set { xx[1048] = (byte)(value >> 24 & 0xFF); xx[1049] = (byte)(value >> 16 & 0xFF); xx[1050] = (byte)(value >> 8 & 0xFF); xx[1051] = (byte)(value & 0xFF); } }
   
        }

    }

}
