namespace BRAMETRA.Data.Media{
    public static class AciColors{
        /// <summary>
        ///     0ff000000
        /// </summary>
        public static AciColor ACI0 => AciColor.FromUInt32(0xff000000);
        /// <summary>
        ///     0ffff0000
        /// </summary>
        public static AciColor ACI1 => AciColor.FromUInt32(0xffff0000);
        /// <summary>
        ///     0ffffff00
        /// </summary>
        public static AciColor ACI2 => AciColor.FromUInt32(0xffffff00);
        /// <summary>
        ///     0ff00ff00
        /// </summary>
        public static AciColor ACI3 => AciColor.FromUInt32(0xff00ff00);
        /// <summary>
        ///     0ff00ffff
        /// </summary>
        public static AciColor ACI4 => AciColor.FromUInt32(0xff00ffff);
        /// <summary>
        ///     0ff0000ff
        /// </summary>
        public static AciColor ACI5 => AciColor.FromUInt32(0xff0000ff);
        /// <summary>
        ///     0ffff00ff
        /// </summary>
        public static AciColor ACI6 => AciColor.FromUInt32(0xffff00ff);
        /// <summary>
        ///     0ff414141
        /// </summary>
        public static AciColor ACI8 => AciColor.FromUInt32(0xff414141);
        /// <summary>
        ///     0ff808080
        /// </summary>
        public static AciColor ACI9 => AciColor.FromUInt32(0xff808080);
        /// <summary>
        ///     0ffff0000
        /// </summary>
        public static AciColor ACI10 => AciColor.FromUInt32(0xffff0000);
        /// <summary>
        ///     0ffffaaaa
        /// </summary>
        public static AciColor ACI11 => AciColor.FromUInt32(0xffffaaaa);
        /// <summary>
        ///     0ffbd0000
        /// </summary>
        public static AciColor ACI12 => AciColor.FromUInt32(0xffbd0000);
        /// <summary>
        ///     0ffbd7e7e
        /// </summary>
        public static AciColor ACI13 => AciColor.FromUInt32(0xffbd7e7e);
        /// <summary>
        ///     0ff810000
        /// </summary>
        public static AciColor ACI14 => AciColor.FromUInt32(0xff810000);
        /// <summary>
        ///     0ff815656
        /// </summary>
        public static AciColor ACI15 => AciColor.FromUInt32(0xff815656);
        /// <summary>
        ///     0ff680000
        /// </summary>
        public static AciColor ACI16 => AciColor.FromUInt32(0xff680000);
        /// <summary>
        ///     0ff684545
        /// </summary>
        public static AciColor ACI17 => AciColor.FromUInt32(0xff684545);
        /// <summary>
        ///     0ff4f0000
        /// </summary>
        public static AciColor ACI18 => AciColor.FromUInt32(0xff4f0000);
        /// <summary>
        ///     0ff4f3535
        /// </summary>
        public static AciColor ACI19 => AciColor.FromUInt32(0xff4f3535);
        /// <summary>
        ///     0ffff3f00
        /// </summary>
        public static AciColor ACI20 => AciColor.FromUInt32(0xffff3f00);
        /// <summary>
        ///     0ffffbfaa
        /// </summary>
        public static AciColor ACI21 => AciColor.FromUInt32(0xffffbfaa);
        /// <summary>
        ///     0ffbd2e00
        /// </summary>
        public static AciColor ACI22 => AciColor.FromUInt32(0xffbd2e00);
        /// <summary>
        ///     0ffbd8d7e
        /// </summary>
        public static AciColor ACI23 => AciColor.FromUInt32(0xffbd8d7e);
        /// <summary>
        ///     0ff811f00
        /// </summary>
        public static AciColor ACI24 => AciColor.FromUInt32(0xff811f00);
        /// <summary>
        ///     0ff816056
        /// </summary>
        public static AciColor ACI25 => AciColor.FromUInt32(0xff816056);
        /// <summary>
        ///     0ff681900
        /// </summary>
        public static AciColor ACI26 => AciColor.FromUInt32(0xff681900);
        /// <summary>
        ///     0ff684e45
        /// </summary>
        public static AciColor ACI27 => AciColor.FromUInt32(0xff684e45);
        /// <summary>
        ///     0ff4f1300
        /// </summary>
        public static AciColor ACI28 => AciColor.FromUInt32(0xff4f1300);
        /// <summary>
        ///     0ff4f3b35
        /// </summary>
        public static AciColor ACI29 => AciColor.FromUInt32(0xff4f3b35);
        /// <summary>
        ///     0ffff7f00
        /// </summary>
        public static AciColor ACI30 => AciColor.FromUInt32(0xffff7f00);
        /// <summary>
        ///     0ffffd4aa
        /// </summary>
        public static AciColor ACI31 => AciColor.FromUInt32(0xffffd4aa);
        /// <summary>
        ///     0ffbd5e00
        /// </summary>
        public static AciColor ACI32 => AciColor.FromUInt32(0xffbd5e00);
        /// <summary>
        ///     0ffbd9d7e
        /// </summary>
        public static AciColor ACI33 => AciColor.FromUInt32(0xffbd9d7e);
        /// <summary>
        ///     0ff814000
        /// </summary>
        public static AciColor ACI34 => AciColor.FromUInt32(0xff814000);
        /// <summary>
        ///     0ff816b56
        /// </summary>
        public static AciColor ACI35 => AciColor.FromUInt32(0xff816b56);
        /// <summary>
        ///     0ff683400
        /// </summary>
        public static AciColor ACI36 => AciColor.FromUInt32(0xff683400);
        /// <summary>
        ///     0ff685645
        /// </summary>
        public static AciColor ACI37 => AciColor.FromUInt32(0xff685645);
        /// <summary>
        ///     0ff4f2700
        /// </summary>
        public static AciColor ACI38 => AciColor.FromUInt32(0xff4f2700);
        /// <summary>
        ///     0ff4f4235
        /// </summary>
        public static AciColor ACI39 => AciColor.FromUInt32(0xff4f4235);
        /// <summary>
        ///     0ffffbf00
        /// </summary>
        public static AciColor ACI40 => AciColor.FromUInt32(0xffffbf00);
        /// <summary>
        ///     0ffffeaaa
        /// </summary>
        public static AciColor ACI41 => AciColor.FromUInt32(0xffffeaaa);
        /// <summary>
        ///     0ffbd8d00
        /// </summary>
        public static AciColor ACI42 => AciColor.FromUInt32(0xffbd8d00);
        /// <summary>
        ///     0ffbdad7e
        /// </summary>
        public static AciColor ACI43 => AciColor.FromUInt32(0xffbdad7e);
        /// <summary>
        ///     0ff816000
        /// </summary>
        public static AciColor ACI44 => AciColor.FromUInt32(0xff816000);
        /// <summary>
        ///     0ff817656
        /// </summary>
        public static AciColor ACI45 => AciColor.FromUInt32(0xff817656);
        /// <summary>
        ///     0ff684e00
        /// </summary>
        public static AciColor ACI46 => AciColor.FromUInt32(0xff684e00);
        /// <summary>
        ///     0ff685f45
        /// </summary>
        public static AciColor ACI47 => AciColor.FromUInt32(0xff685f45);
        /// <summary>
        ///     0ff4f3b00
        /// </summary>
        public static AciColor ACI48 => AciColor.FromUInt32(0xff4f3b00);
        /// <summary>
        ///     0ff4f4935
        /// </summary>
        public static AciColor ACI49 => AciColor.FromUInt32(0xff4f4935);
        /// <summary>
        ///     0ffffff00
        /// </summary>
        public static AciColor ACI50 => AciColor.FromUInt32(0xffffff00);
        /// <summary>
        ///     0ffffffaa
        /// </summary>
        public static AciColor ACI51 => AciColor.FromUInt32(0xffffffaa);
        /// <summary>
        ///     0ffbdbd00
        /// </summary>
        public static AciColor ACI52 => AciColor.FromUInt32(0xffbdbd00);
        /// <summary>
        ///     0ffbdbd7e
        /// </summary>
        public static AciColor ACI53 => AciColor.FromUInt32(0xffbdbd7e);
        /// <summary>
        ///     0ff818100
        /// </summary>
        public static AciColor ACI54 => AciColor.FromUInt32(0xff818100);
        /// <summary>
        ///     0ff818156
        /// </summary>
        public static AciColor ACI55 => AciColor.FromUInt32(0xff818156);
        /// <summary>
        ///     0ff686800
        /// </summary>
        public static AciColor ACI56 => AciColor.FromUInt32(0xff686800);
        /// <summary>
        ///     0ff686845
        /// </summary>
        public static AciColor ACI57 => AciColor.FromUInt32(0xff686845);
        /// <summary>
        ///     0ff4f4f00
        /// </summary>
        public static AciColor ACI58 => AciColor.FromUInt32(0xff4f4f00);
        /// <summary>
        ///     0ff4f4f35
        /// </summary>
        public static AciColor ACI59 => AciColor.FromUInt32(0xff4f4f35);
        /// <summary>
        ///     0ffbfff00
        /// </summary>
        public static AciColor ACI60 => AciColor.FromUInt32(0xffbfff00);
        /// <summary>
        ///     0ffeaffaa
        /// </summary>
        public static AciColor ACI61 => AciColor.FromUInt32(0xffeaffaa);
        /// <summary>
        ///     0ff8dbd00
        /// </summary>
        public static AciColor ACI62 => AciColor.FromUInt32(0xff8dbd00);
        /// <summary>
        ///     0ffadbd7e
        /// </summary>
        public static AciColor ACI63 => AciColor.FromUInt32(0xffadbd7e);
        /// <summary>
        ///     0ff608100
        /// </summary>
        public static AciColor ACI64 => AciColor.FromUInt32(0xff608100);
        /// <summary>
        ///     0ff768156
        /// </summary>
        public static AciColor ACI65 => AciColor.FromUInt32(0xff768156);
        /// <summary>
        ///     0ff4e6800
        /// </summary>
        public static AciColor ACI66 => AciColor.FromUInt32(0xff4e6800);
        /// <summary>
        ///     0ff5f6845
        /// </summary>
        public static AciColor ACI67 => AciColor.FromUInt32(0xff5f6845);
        /// <summary>
        ///     0ff3b4f00
        /// </summary>
        public static AciColor ACI68 => AciColor.FromUInt32(0xff3b4f00);
        /// <summary>
        ///     0ff494f35
        /// </summary>
        public static AciColor ACI69 => AciColor.FromUInt32(0xff494f35);
        /// <summary>
        ///     0ff7fff00
        /// </summary>
        public static AciColor ACI70 => AciColor.FromUInt32(0xff7fff00);
        /// <summary>
        ///     0ffd4ffaa
        /// </summary>
        public static AciColor ACI71 => AciColor.FromUInt32(0xffd4ffaa);
        /// <summary>
        ///     0ff5ebd00
        /// </summary>
        public static AciColor ACI72 => AciColor.FromUInt32(0xff5ebd00);
        /// <summary>
        ///     0ff9dbd7e
        /// </summary>
        public static AciColor ACI73 => AciColor.FromUInt32(0xff9dbd7e);
        /// <summary>
        ///     0ff408100
        /// </summary>
        public static AciColor ACI74 => AciColor.FromUInt32(0xff408100);
        /// <summary>
        ///     0ff6b8156
        /// </summary>
        public static AciColor ACI75 => AciColor.FromUInt32(0xff6b8156);
        /// <summary>
        ///     0ff346800
        /// </summary>
        public static AciColor ACI76 => AciColor.FromUInt32(0xff346800);
        /// <summary>
        ///     0ff566845
        /// </summary>
        public static AciColor ACI77 => AciColor.FromUInt32(0xff566845);
        /// <summary>
        ///     0ff274f00
        /// </summary>
        public static AciColor ACI78 => AciColor.FromUInt32(0xff274f00);
        /// <summary>
        ///     0ff424f35
        /// </summary>
        public static AciColor ACI79 => AciColor.FromUInt32(0xff424f35);
        /// <summary>
        ///     0ff3fff00
        /// </summary>
        public static AciColor ACI80 => AciColor.FromUInt32(0xff3fff00);
        /// <summary>
        ///     0ffbfffaa
        /// </summary>
        public static AciColor ACI81 => AciColor.FromUInt32(0xffbfffaa);
        /// <summary>
        ///     0ff2ebd00
        /// </summary>
        public static AciColor ACI82 => AciColor.FromUInt32(0xff2ebd00);
        /// <summary>
        ///     0ff8dbd7e
        /// </summary>
        public static AciColor ACI83 => AciColor.FromUInt32(0xff8dbd7e);
        /// <summary>
        ///     0ff1f8100
        /// </summary>
        public static AciColor ACI84 => AciColor.FromUInt32(0xff1f8100);
        /// <summary>
        ///     0ff608156
        /// </summary>
        public static AciColor ACI85 => AciColor.FromUInt32(0xff608156);
        /// <summary>
        ///     0ff196800
        /// </summary>
        public static AciColor ACI86 => AciColor.FromUInt32(0xff196800);
        /// <summary>
        ///     0ff4e6845
        /// </summary>
        public static AciColor ACI87 => AciColor.FromUInt32(0xff4e6845);
        /// <summary>
        ///     0ff134f00
        /// </summary>
        public static AciColor ACI88 => AciColor.FromUInt32(0xff134f00);
        /// <summary>
        ///     0ff3b4f35
        /// </summary>
        public static AciColor ACI89 => AciColor.FromUInt32(0xff3b4f35);
        /// <summary>
        ///     0ff00ff00
        /// </summary>
        public static AciColor ACI90 => AciColor.FromUInt32(0xff00ff00);
        /// <summary>
        ///     0ffaaffaa
        /// </summary>
        public static AciColor ACI91 => AciColor.FromUInt32(0xffaaffaa);
        /// <summary>
        ///     0ff00bd00
        /// </summary>
        public static AciColor ACI92 => AciColor.FromUInt32(0xff00bd00);
        /// <summary>
        ///     0ff7ebd7e
        /// </summary>
        public static AciColor ACI93 => AciColor.FromUInt32(0xff7ebd7e);
        /// <summary>
        ///     0ff008100
        /// </summary>
        public static AciColor ACI94 => AciColor.FromUInt32(0xff008100);
        /// <summary>
        ///     0ff568156
        /// </summary>
        public static AciColor ACI95 => AciColor.FromUInt32(0xff568156);
        /// <summary>
        ///     0ff006800
        /// </summary>
        public static AciColor ACI96 => AciColor.FromUInt32(0xff006800);
        /// <summary>
        ///     0ff456845
        /// </summary>
        public static AciColor ACI97 => AciColor.FromUInt32(0xff456845);
        /// <summary>
        ///     0ff004f00
        /// </summary>
        public static AciColor ACI98 => AciColor.FromUInt32(0xff004f00);
        /// <summary>
        ///     0ff354f35
        /// </summary>
        public static AciColor ACI99 => AciColor.FromUInt32(0xff354f35);
        /// <summary>
        ///     0ff00ff3f
        /// </summary>
        public static AciColor ACI100 => AciColor.FromUInt32(0xff00ff3f);
        /// <summary>
        ///     0ffaaffbf
        /// </summary>
        public static AciColor ACI101 => AciColor.FromUInt32(0xffaaffbf);
        /// <summary>
        ///     0ff00bd2e
        /// </summary>
        public static AciColor ACI102 => AciColor.FromUInt32(0xff00bd2e);
        /// <summary>
        ///     0ff7ebd8d
        /// </summary>
        public static AciColor ACI103 => AciColor.FromUInt32(0xff7ebd8d);
        /// <summary>
        ///     0ff00811f
        /// </summary>
        public static AciColor ACI104 => AciColor.FromUInt32(0xff00811f);
        /// <summary>
        ///     0ff568160
        /// </summary>
        public static AciColor ACI105 => AciColor.FromUInt32(0xff568160);
        /// <summary>
        ///     0ff006819
        /// </summary>
        public static AciColor ACI106 => AciColor.FromUInt32(0xff006819);
        /// <summary>
        ///     0ff45684e
        /// </summary>
        public static AciColor ACI107 => AciColor.FromUInt32(0xff45684e);
        /// <summary>
        ///     0ff004f13
        /// </summary>
        public static AciColor ACI108 => AciColor.FromUInt32(0xff004f13);
        /// <summary>
        ///     0ff354f3b
        /// </summary>
        public static AciColor ACI109 => AciColor.FromUInt32(0xff354f3b);
        /// <summary>
        ///     0ff00ff7f
        /// </summary>
        public static AciColor ACI110 => AciColor.FromUInt32(0xff00ff7f);
        /// <summary>
        ///     0ffaaffd4
        /// </summary>
        public static AciColor ACI111 => AciColor.FromUInt32(0xffaaffd4);
        /// <summary>
        ///     0ff00bd5e
        /// </summary>
        public static AciColor ACI112 => AciColor.FromUInt32(0xff00bd5e);
        /// <summary>
        ///     0ff7ebd9d
        /// </summary>
        public static AciColor ACI113 => AciColor.FromUInt32(0xff7ebd9d);
        /// <summary>
        ///     0ff008140
        /// </summary>
        public static AciColor ACI114 => AciColor.FromUInt32(0xff008140);
        /// <summary>
        ///     0ff56816b
        /// </summary>
        public static AciColor ACI115 => AciColor.FromUInt32(0xff56816b);
        /// <summary>
        ///     0ff006834
        /// </summary>
        public static AciColor ACI116 => AciColor.FromUInt32(0xff006834);
        /// <summary>
        ///     0ff456856
        /// </summary>
        public static AciColor ACI117 => AciColor.FromUInt32(0xff456856);
        /// <summary>
        ///     0ff004f27
        /// </summary>
        public static AciColor ACI118 => AciColor.FromUInt32(0xff004f27);
        /// <summary>
        ///     0ff354f42
        /// </summary>
        public static AciColor ACI119 => AciColor.FromUInt32(0xff354f42);
        /// <summary>
        ///     0ff00ffbf
        /// </summary>
        public static AciColor ACI120 => AciColor.FromUInt32(0xff00ffbf);
        /// <summary>
        ///     0ffaaffea
        /// </summary>
        public static AciColor ACI121 => AciColor.FromUInt32(0xffaaffea);
        /// <summary>
        ///     0ff00bd8d
        /// </summary>
        public static AciColor ACI122 => AciColor.FromUInt32(0xff00bd8d);
        /// <summary>
        ///     0ff7ebdad
        /// </summary>
        public static AciColor ACI123 => AciColor.FromUInt32(0xff7ebdad);
        /// <summary>
        ///     0ff008160
        /// </summary>
        public static AciColor ACI124 => AciColor.FromUInt32(0xff008160);
        /// <summary>
        ///     0ff568176
        /// </summary>
        public static AciColor ACI125 => AciColor.FromUInt32(0xff568176);
        /// <summary>
        ///     0ff00684e
        /// </summary>
        public static AciColor ACI126 => AciColor.FromUInt32(0xff00684e);
        /// <summary>
        ///     0ff45685f
        /// </summary>
        public static AciColor ACI127 => AciColor.FromUInt32(0xff45685f);
        /// <summary>
        ///     0ff004f3b
        /// </summary>
        public static AciColor ACI128 => AciColor.FromUInt32(0xff004f3b);
        /// <summary>
        ///     0ff354f49
        /// </summary>
        public static AciColor ACI129 => AciColor.FromUInt32(0xff354f49);
        /// <summary>
        ///     0ff00ffff
        /// </summary>
        public static AciColor ACI130 => AciColor.FromUInt32(0xff00ffff);
        /// <summary>
        ///     0ffaaffff
        /// </summary>
        public static AciColor ACI131 => AciColor.FromUInt32(0xffaaffff);
        /// <summary>
        ///     0ff00bdbd
        /// </summary>
        public static AciColor ACI132 => AciColor.FromUInt32(0xff00bdbd);
        /// <summary>
        ///     0ff7ebdbd
        /// </summary>
        public static AciColor ACI133 => AciColor.FromUInt32(0xff7ebdbd);
        /// <summary>
        ///     0ff008181
        /// </summary>
        public static AciColor ACI134 => AciColor.FromUInt32(0xff008181);
        /// <summary>
        ///     0ff568181
        /// </summary>
        public static AciColor ACI135 => AciColor.FromUInt32(0xff568181);
        /// <summary>
        ///     0ff006868
        /// </summary>
        public static AciColor ACI136 => AciColor.FromUInt32(0xff006868);
        /// <summary>
        ///     0ff456868
        /// </summary>
        public static AciColor ACI137 => AciColor.FromUInt32(0xff456868);
        /// <summary>
        ///     0ff004f4f
        /// </summary>
        public static AciColor ACI138 => AciColor.FromUInt32(0xff004f4f);
        /// <summary>
        ///     0ff354f4f
        /// </summary>
        public static AciColor ACI139 => AciColor.FromUInt32(0xff354f4f);
        /// <summary>
        ///     0ff00bfff
        /// </summary>
        public static AciColor ACI140 => AciColor.FromUInt32(0xff00bfff);
        /// <summary>
        ///     0ffaaeaff
        /// </summary>
        public static AciColor ACI141 => AciColor.FromUInt32(0xffaaeaff);
        /// <summary>
        ///     0ff008dbd
        /// </summary>
        public static AciColor ACI142 => AciColor.FromUInt32(0xff008dbd);
        /// <summary>
        ///     0ff7eadbd
        /// </summary>
        public static AciColor ACI143 => AciColor.FromUInt32(0xff7eadbd);
        /// <summary>
        ///     0ff006081
        /// </summary>
        public static AciColor ACI144 => AciColor.FromUInt32(0xff006081);
        /// <summary>
        ///     0ff567681
        /// </summary>
        public static AciColor ACI145 => AciColor.FromUInt32(0xff567681);
        /// <summary>
        ///     0ff004e68
        /// </summary>
        public static AciColor ACI146 => AciColor.FromUInt32(0xff004e68);
        /// <summary>
        ///     0ff455f68
        /// </summary>
        public static AciColor ACI147 => AciColor.FromUInt32(0xff455f68);
        /// <summary>
        ///     0ff003b4f
        /// </summary>
        public static AciColor ACI148 => AciColor.FromUInt32(0xff003b4f);
        /// <summary>
        ///     0ff35494f
        /// </summary>
        public static AciColor ACI149 => AciColor.FromUInt32(0xff35494f);
        /// <summary>
        ///     0ff007fff
        /// </summary>
        public static AciColor ACI150 => AciColor.FromUInt32(0xff007fff);
        /// <summary>
        ///     0ffaad4ff
        /// </summary>
        public static AciColor ACI151 => AciColor.FromUInt32(0xffaad4ff);
        /// <summary>
        ///     0ff005ebd
        /// </summary>
        public static AciColor ACI152 => AciColor.FromUInt32(0xff005ebd);
        /// <summary>
        ///     0ff7e9dbd
        /// </summary>
        public static AciColor ACI153 => AciColor.FromUInt32(0xff7e9dbd);
        /// <summary>
        ///     0ff004081
        /// </summary>
        public static AciColor ACI154 => AciColor.FromUInt32(0xff004081);
        /// <summary>
        ///     0ff566b81
        /// </summary>
        public static AciColor ACI155 => AciColor.FromUInt32(0xff566b81);
        /// <summary>
        ///     0ff003468
        /// </summary>
        public static AciColor ACI156 => AciColor.FromUInt32(0xff003468);
        /// <summary>
        ///     0ff455668
        /// </summary>
        public static AciColor ACI157 => AciColor.FromUInt32(0xff455668);
        /// <summary>
        ///     0ff00274f
        /// </summary>
        public static AciColor ACI158 => AciColor.FromUInt32(0xff00274f);
        /// <summary>
        ///     0ff35424f
        /// </summary>
        public static AciColor ACI159 => AciColor.FromUInt32(0xff35424f);
        /// <summary>
        ///     0ff003fff
        /// </summary>
        public static AciColor ACI160 => AciColor.FromUInt32(0xff003fff);
        /// <summary>
        ///     0ffaabfff
        /// </summary>
        public static AciColor ACI161 => AciColor.FromUInt32(0xffaabfff);
        /// <summary>
        ///     0ff002ebd
        /// </summary>
        public static AciColor ACI162 => AciColor.FromUInt32(0xff002ebd);
        /// <summary>
        ///     0ff7e8dbd
        /// </summary>
        public static AciColor ACI163 => AciColor.FromUInt32(0xff7e8dbd);
        /// <summary>
        ///     0ff001f81
        /// </summary>
        public static AciColor ACI164 => AciColor.FromUInt32(0xff001f81);
        /// <summary>
        ///     0ff566081
        /// </summary>
        public static AciColor ACI165 => AciColor.FromUInt32(0xff566081);
        /// <summary>
        ///     0ff001968
        /// </summary>
        public static AciColor ACI166 => AciColor.FromUInt32(0xff001968);
        /// <summary>
        ///     0ff454e68
        /// </summary>
        public static AciColor ACI167 => AciColor.FromUInt32(0xff454e68);
        /// <summary>
        ///     0ff00134f
        /// </summary>
        public static AciColor ACI168 => AciColor.FromUInt32(0xff00134f);
        /// <summary>
        ///     0ff353b4f
        /// </summary>
        public static AciColor ACI169 => AciColor.FromUInt32(0xff353b4f);
        /// <summary>
        ///     0ff0000ff
        /// </summary>
        public static AciColor ACI170 => AciColor.FromUInt32(0xff0000ff);
        /// <summary>
        ///     0ffaaaaff
        /// </summary>
        public static AciColor ACI171 => AciColor.FromUInt32(0xffaaaaff);
        /// <summary>
        ///     0ff0000bd
        /// </summary>
        public static AciColor ACI172 => AciColor.FromUInt32(0xff0000bd);
        /// <summary>
        ///     0ff7e7ebd
        /// </summary>
        public static AciColor ACI173 => AciColor.FromUInt32(0xff7e7ebd);
        /// <summary>
        ///     0ff000081
        /// </summary>
        public static AciColor ACI174 => AciColor.FromUInt32(0xff000081);
        /// <summary>
        ///     0ff565681
        /// </summary>
        public static AciColor ACI175 => AciColor.FromUInt32(0xff565681);
        /// <summary>
        ///     0ff000068
        /// </summary>
        public static AciColor ACI176 => AciColor.FromUInt32(0xff000068);
        /// <summary>
        ///     0ff454568
        /// </summary>
        public static AciColor ACI177 => AciColor.FromUInt32(0xff454568);
        /// <summary>
        ///     0ff00004f
        /// </summary>
        public static AciColor ACI178 => AciColor.FromUInt32(0xff00004f);
        /// <summary>
        ///     0ff35354f
        /// </summary>
        public static AciColor ACI179 => AciColor.FromUInt32(0xff35354f);
        /// <summary>
        ///     0ff3f00ff
        /// </summary>
        public static AciColor ACI180 => AciColor.FromUInt32(0xff3f00ff);
        /// <summary>
        ///     0ffbfaaff
        /// </summary>
        public static AciColor ACI181 => AciColor.FromUInt32(0xffbfaaff);
        /// <summary>
        ///     0ff2e00bd
        /// </summary>
        public static AciColor ACI182 => AciColor.FromUInt32(0xff2e00bd);
        /// <summary>
        ///     0ff8d7ebd
        /// </summary>
        public static AciColor ACI183 => AciColor.FromUInt32(0xff8d7ebd);
        /// <summary>
        ///     0ff1f0081
        /// </summary>
        public static AciColor ACI184 => AciColor.FromUInt32(0xff1f0081);
        /// <summary>
        ///     0ff605681
        /// </summary>
        public static AciColor ACI185 => AciColor.FromUInt32(0xff605681);
        /// <summary>
        ///     0ff190068
        /// </summary>
        public static AciColor ACI186 => AciColor.FromUInt32(0xff190068);
        /// <summary>
        ///     0ff4e4568
        /// </summary>
        public static AciColor ACI187 => AciColor.FromUInt32(0xff4e4568);
        /// <summary>
        ///     0ff13004f
        /// </summary>
        public static AciColor ACI188 => AciColor.FromUInt32(0xff13004f);
        /// <summary>
        ///     0ff3b354f
        /// </summary>
        public static AciColor ACI189 => AciColor.FromUInt32(0xff3b354f);
        /// <summary>
        ///     0ff7f00ff
        /// </summary>
        public static AciColor ACI190 => AciColor.FromUInt32(0xff7f00ff);
        /// <summary>
        ///     0ffd4aaff
        /// </summary>
        public static AciColor ACI191 => AciColor.FromUInt32(0xffd4aaff);
        /// <summary>
        ///     0ff5e00bd
        /// </summary>
        public static AciColor ACI192 => AciColor.FromUInt32(0xff5e00bd);
        /// <summary>
        ///     0ff9d7ebd
        /// </summary>
        public static AciColor ACI193 => AciColor.FromUInt32(0xff9d7ebd);
        /// <summary>
        ///     0ff400081
        /// </summary>
        public static AciColor ACI194 => AciColor.FromUInt32(0xff400081);
        /// <summary>
        ///     0ff6b5681
        /// </summary>
        public static AciColor ACI195 => AciColor.FromUInt32(0xff6b5681);
        /// <summary>
        ///     0ff340068
        /// </summary>
        public static AciColor ACI196 => AciColor.FromUInt32(0xff340068);
        /// <summary>
        ///     0ff564568
        /// </summary>
        public static AciColor ACI197 => AciColor.FromUInt32(0xff564568);
        /// <summary>
        ///     0ff27004f
        /// </summary>
        public static AciColor ACI198 => AciColor.FromUInt32(0xff27004f);
        /// <summary>
        ///     0ff42354f
        /// </summary>
        public static AciColor ACI199 => AciColor.FromUInt32(0xff42354f);
        /// <summary>
        ///     0ffbf00ff
        /// </summary>
        public static AciColor ACI200 => AciColor.FromUInt32(0xffbf00ff);
        /// <summary>
        ///     0ffeaaaff
        /// </summary>
        public static AciColor ACI201 => AciColor.FromUInt32(0xffeaaaff);
        /// <summary>
        ///     0ff8d00bd
        /// </summary>
        public static AciColor ACI202 => AciColor.FromUInt32(0xff8d00bd);
        /// <summary>
        ///     0ffad7ebd
        /// </summary>
        public static AciColor ACI203 => AciColor.FromUInt32(0xffad7ebd);
        /// <summary>
        ///     0ff600081
        /// </summary>
        public static AciColor ACI204 => AciColor.FromUInt32(0xff600081);
        /// <summary>
        ///     0ff765681
        /// </summary>
        public static AciColor ACI205 => AciColor.FromUInt32(0xff765681);
        /// <summary>
        ///     0ff4e0068
        /// </summary>
        public static AciColor ACI206 => AciColor.FromUInt32(0xff4e0068);
        /// <summary>
        ///     0ff5f4568
        /// </summary>
        public static AciColor ACI207 => AciColor.FromUInt32(0xff5f4568);
        /// <summary>
        ///     0ff3b004f
        /// </summary>
        public static AciColor ACI208 => AciColor.FromUInt32(0xff3b004f);
        /// <summary>
        ///     0ff49354f
        /// </summary>
        public static AciColor ACI209 => AciColor.FromUInt32(0xff49354f);
        /// <summary>
        ///     0ffff00ff
        /// </summary>
        public static AciColor ACI210 => AciColor.FromUInt32(0xffff00ff);
        /// <summary>
        ///     0ffffaaff
        /// </summary>
        public static AciColor ACI211 => AciColor.FromUInt32(0xffffaaff);
        /// <summary>
        ///     0ffbd00bd
        /// </summary>
        public static AciColor ACI212 => AciColor.FromUInt32(0xffbd00bd);
        /// <summary>
        ///     0ffbd7ebd
        /// </summary>
        public static AciColor ACI213 => AciColor.FromUInt32(0xffbd7ebd);
        /// <summary>
        ///     0ff810081
        /// </summary>
        public static AciColor ACI214 => AciColor.FromUInt32(0xff810081);
        /// <summary>
        ///     0ff815681
        /// </summary>
        public static AciColor ACI215 => AciColor.FromUInt32(0xff815681);
        /// <summary>
        ///     0ff680068
        /// </summary>
        public static AciColor ACI216 => AciColor.FromUInt32(0xff680068);
        /// <summary>
        ///     0ff684568
        /// </summary>
        public static AciColor ACI217 => AciColor.FromUInt32(0xff684568);
        /// <summary>
        ///     0ff4f004f
        /// </summary>
        public static AciColor ACI218 => AciColor.FromUInt32(0xff4f004f);
        /// <summary>
        ///     0ff4f354f
        /// </summary>
        public static AciColor ACI219 => AciColor.FromUInt32(0xff4f354f);
        /// <summary>
        ///     0ffff00bf
        /// </summary>
        public static AciColor ACI220 => AciColor.FromUInt32(0xffff00bf);
        /// <summary>
        ///     0ffffaaea
        /// </summary>
        public static AciColor ACI221 => AciColor.FromUInt32(0xffffaaea);
        /// <summary>
        ///     0ffbd008d
        /// </summary>
        public static AciColor ACI222 => AciColor.FromUInt32(0xffbd008d);
        /// <summary>
        ///     0ffbd7ead
        /// </summary>
        public static AciColor ACI223 => AciColor.FromUInt32(0xffbd7ead);
        /// <summary>
        ///     0ff810060
        /// </summary>
        public static AciColor ACI224 => AciColor.FromUInt32(0xff810060);
        /// <summary>
        ///     0ff815676
        /// </summary>
        public static AciColor ACI225 => AciColor.FromUInt32(0xff815676);
        /// <summary>
        ///     0ff68004e
        /// </summary>
        public static AciColor ACI226 => AciColor.FromUInt32(0xff68004e);
        /// <summary>
        ///     0ff68455f
        /// </summary>
        public static AciColor ACI227 => AciColor.FromUInt32(0xff68455f);
        /// <summary>
        ///     0ff4f003b
        /// </summary>
        public static AciColor ACI228 => AciColor.FromUInt32(0xff4f003b);
        /// <summary>
        ///     0ff4f3549
        /// </summary>
        public static AciColor ACI229 => AciColor.FromUInt32(0xff4f3549);
        /// <summary>
        ///     0ffff007f
        /// </summary>
        public static AciColor ACI230 => AciColor.FromUInt32(0xffff007f);
        /// <summary>
        ///     0ffffaad4
        /// </summary>
        public static AciColor ACI231 => AciColor.FromUInt32(0xffffaad4);
        /// <summary>
        ///     0ffbd005e
        /// </summary>
        public static AciColor ACI232 => AciColor.FromUInt32(0xffbd005e);
        /// <summary>
        ///     0ffbd7e9d
        /// </summary>
        public static AciColor ACI233 => AciColor.FromUInt32(0xffbd7e9d);
        /// <summary>
        ///     0ff810040
        /// </summary>
        public static AciColor ACI234 => AciColor.FromUInt32(0xff810040);
        /// <summary>
        ///     0ff81566b
        /// </summary>
        public static AciColor ACI235 => AciColor.FromUInt32(0xff81566b);
        /// <summary>
        ///     0ff680034
        /// </summary>
        public static AciColor ACI236 => AciColor.FromUInt32(0xff680034);
        /// <summary>
        ///     0ff684556
        /// </summary>
        public static AciColor ACI237 => AciColor.FromUInt32(0xff684556);
        /// <summary>
        ///     0ff4f0027
        /// </summary>
        public static AciColor ACI238 => AciColor.FromUInt32(0xff4f0027);
        /// <summary>
        ///     0ff4f3542
        /// </summary>
        public static AciColor ACI239 => AciColor.FromUInt32(0xff4f3542);
        /// <summary>
        ///     0ffff003f
        /// </summary>
        public static AciColor ACI240 => AciColor.FromUInt32(0xffff003f);
        /// <summary>
        ///     0ffffaabf
        /// </summary>
        public static AciColor ACI241 => AciColor.FromUInt32(0xffffaabf);
        /// <summary>
        ///     0ffbd002e
        /// </summary>
        public static AciColor ACI242 => AciColor.FromUInt32(0xffbd002e);
        /// <summary>
        ///     0ffbd7e8d
        /// </summary>
        public static AciColor ACI243 => AciColor.FromUInt32(0xffbd7e8d);
        /// <summary>
        ///     0ff81001f
        /// </summary>
        public static AciColor ACI244 => AciColor.FromUInt32(0xff81001f);
        /// <summary>
        ///     0ff815660
        /// </summary>
        public static AciColor ACI245 => AciColor.FromUInt32(0xff815660);
        /// <summary>
        ///     0ff680019
        /// </summary>
        public static AciColor ACI246 => AciColor.FromUInt32(0xff680019);
        /// <summary>
        ///     0ff68454e
        /// </summary>
        public static AciColor ACI247 => AciColor.FromUInt32(0xff68454e);
        /// <summary>
        ///     0ff4f0013
        /// </summary>
        public static AciColor ACI248 => AciColor.FromUInt32(0xff4f0013);
        /// <summary>
        ///     0ff4f353b
        /// </summary>
        public static AciColor ACI249 => AciColor.FromUInt32(0xff4f353b);
        /// <summary>
        ///     0ff333333
        /// </summary>
        public static AciColor ACI250 => AciColor.FromUInt32(0xff333333);
        /// <summary>
        ///     0ff505050
        /// </summary>
        public static AciColor ACI251 => AciColor.FromUInt32(0xff505050);
        /// <summary>
        ///     0ff696969
        /// </summary>
        public static AciColor ACI252 => AciColor.FromUInt32(0xff696969);
        /// <summary>
        ///     0ff828282
        /// </summary>
        public static AciColor ACI253 => AciColor.FromUInt32(0xff828282);
        /// <summary>
        /// 0ffbebebe
        /// </summary>
        public static AciColor ACI254 => AciColor.FromUInt32(0xffbebebe);
        /// <summary>
        /// 0ffffffff
        /// </summary>
        public static AciColor ACI255 => AciColor.FromUInt32(0xffffffff);
    }
}
