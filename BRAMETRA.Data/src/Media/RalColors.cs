/*
 * Exposes a fixed catalogue of RAL colour codes as static, read-only properties. Each property
 * turns one hard-coded unsigned 32-bit literal into a RalColor by calling RalColor.FromUInt32.
 * Nothing is cached or kept in fields, so every read runs the factory again, there is no shared
 * state and no initialisation order to respect. The property name is what callers look a colour up
 * by, and the literal beside it is the only data, so changing a colour means editing that one
 * literal. Entries are grouped by the first digit of the code and kept in ascending code order.
 */
namespace BRAMETRA.Data.Media
{
    /// <summary>
    /// Static, so it can't be instantiated and callers reach a colour only through its property,
    /// e.g. RalColors.RAL9005. No list or dictionary holds the entries, so the set of available
    /// codes is exactly the set of properties declared below.
    /// </summary>
    public static class RalColors
    {
        /// <summary>
        /// First of 30 entries in the 1000 series, RAL1000 to RAL1037. The literals carry a u
        /// suffix and each is greater than int.MaxValue (2147483647), so they are uint constants
        /// passed to FromUInt32. Without the suffix C# would still type them as uint, because they
        /// don't fit in int.
        /// </summary>
        public static RalColor RAL1000 { get { return RalColor.FromUInt32( 4291672712u ); } }
        public static RalColor RAL1001 { get { return RalColor.FromUInt32( 4291866756u ); } }
        public static RalColor RAL1002 { get { return RalColor.FromUInt32( 4291996269u ); } }
        public static RalColor RAL1003 { get { return RalColor.FromUInt32( 4294551552u ); } }
        public static RalColor RAL1004 { get { return RalColor.FromUInt32( 4293172770u ); } }
        public static RalColor RAL1005 { get { return RalColor.FromUInt32( 4291530270u ); } }
        public static RalColor RAL1006 { get { return RalColor.FromUInt32( 4293038080u ); } }
        public static RalColor RAL1007 { get { return RalColor.FromUInt32( 4293430272u ); } }
        public static RalColor RAL1011 { get { return RalColor.FromUInt32( 4289691727u ); } }
        public static RalColor RAL1012 { get { return RalColor.FromUInt32( 4292718375u ); } }
        public static RalColor RAL1013 { get { return RalColor.FromUInt32( 4293122502u ); } }
        public static RalColor RAL1014 { get { return RalColor.FromUInt32( 4292723866u ); } }
        public static RalColor RAL1015 { get { return RalColor.FromUInt32( 4293317301u ); } }
        public static RalColor RAL1016 { get { return RalColor.FromUInt32( 4294040888u ); } }
        public static RalColor RAL1017 { get { return RalColor.FromUInt32( 4294355280u ); } }
        public static RalColor RAL1018 { get { return RalColor.FromUInt32( 4294625840u ); } }
        public static RalColor RAL1019 { get { return RalColor.FromUInt32( 4288974714u ); } }
        public static RalColor RAL1020 { get { return RalColor.FromUInt32( 4288712549u ); } }
        public static RalColor RAL1021 { get { return RalColor.FromUInt32( 4294358528u ); } }
        public static RalColor RAL1023 { get { return RalColor.FromUInt32( 4294423808u ); } }
        public static RalColor RAL1024 { get { return RalColor.FromUInt32( 4290416460u ); } }
        public static RalColor RAL1026 { get { return RalColor.FromUInt32( 4294967040u ); } }
        public static RalColor RAL1027 { get { return RalColor.FromUInt32( 4289167118u ); } }
        public static RalColor RAL1028 { get { return RalColor.FromUInt32( 4294941440u ); } }
        public static RalColor RAL1032 { get { return RalColor.FromUInt32( 4293042944u ); } }
        public static RalColor RAL1033 { get { return RalColor.FromUInt32( 4294547996u ); } }
        public static RalColor RAL1034 { get { return RalColor.FromUInt32( 4293631058u ); } }
        public static RalColor RAL1035 { get { return RalColor.FromUInt32( 4287660912u ); } }
        public static RalColor RAL1036 { get { return RalColor.FromUInt32( 4286604351u ); } }
        public static RalColor RAL1037 { get { return RalColor.FromUInt32( 4293956096u ); } }
        /// <summary>
        /// 13 entries in the 2000 series, RAL2000 to RAL2013, in the same pattern: a get-only
        /// property with no setter and no backing field, so the value can't be changed at run time.
        /// </summary>
        public static RalColor RAL2000 { get { return RalColor.FromUInt32( 4292505088u ); } }
        public static RalColor RAL2001 { get { return RalColor.FromUInt32( 4290398235u ); } }
        public static RalColor RAL2002 { get { return RalColor.FromUInt32( 4290722082u ); } }
        public static RalColor RAL2003 { get { return RalColor.FromUInt32( 4294342440u ); } }
        public static RalColor RAL2004 { get { return RalColor.FromUInt32( 4293022467u ); } }
        public static RalColor RAL2005 { get { return RalColor.FromUInt32( 4294921478u ); } }
        public static RalColor RAL2007 { get { return RalColor.FromUInt32( 4294947328u ); } }
        public static RalColor RAL2008 { get { return RalColor.FromUInt32( 4293749537u ); } }
        public static RalColor RAL2009 { get { return RalColor.FromUInt32( 4292760327u ); } }
        public static RalColor RAL2010 { get { return RalColor.FromUInt32( 4291845416u ); } }
        public static RalColor RAL2011 { get { return RalColor.FromUInt32( 4293029390u ); } }
        public static RalColor RAL2012 { get { return RalColor.FromUInt32( 4292175181u ); } }
        public static RalColor RAL2013 { get { return RalColor.FromUInt32( 4287774245u ); } }
        /// <summary>
        /// 25 entries in the 3000 series, RAL3000 to RAL3033. Codes are not consecutive (RAL3005 is
        /// followed by RAL3007), so a caller can't build a property name by counting up from the
        /// first code and expect it to exist.
        /// </summary>
        public static RalColor RAL3000 { get { return RalColor.FromUInt32( 4289145120u ); } }
        public static RalColor RAL3001 { get { return RalColor.FromUInt32( 4288357411u ); } }
        public static RalColor RAL3002 { get { return RalColor.FromUInt32( 4287046433u ); } }
        public static RalColor RAL3003 { get { return RalColor.FromUInt32( 4286978594u ); } }
        public static RalColor RAL3004 { get { return RalColor.FromUInt32( 4285209635u ); } }
        public static RalColor RAL3005 { get { return RalColor.FromUInt32( 4284029215u ); } }
        public static RalColor RAL3007 { get { return RalColor.FromUInt32( 4282261538u ); } }
        public static RalColor RAL3009 { get { return RalColor.FromUInt32( 4285346861u ); } }
        public static RalColor RAL3011 { get { return RalColor.FromUInt32( 4286129187u ); } }
        public static RalColor RAL3012 { get { return RalColor.FromUInt32( 4291200109u ); } }
        public static RalColor RAL3013 { get { return RalColor.FromUInt32( 4288097829u ); } }
        public static RalColor RAL3014 { get { return RalColor.FromUInt32( 4291523445u ); } }
        public static RalColor RAL3015 { get { return RalColor.FromUInt32( 4292386982u ); } }
        public static RalColor RAL3016 { get { return RalColor.FromUInt32( 4289084719u ); } }
        public static RalColor RAL3017 { get { return RalColor.FromUInt32( 4291515741u ); } }
        public static RalColor RAL3018 { get { return RalColor.FromUInt32( 4291247946u ); } }
        public static RalColor RAL3020 { get { return RalColor.FromUInt32( 4290453008u ); } }
        public static RalColor RAL3022 { get { return RalColor.FromUInt32( 4291782997u ); } }
        public static RalColor RAL3024 { get { return RalColor.FromUInt32( 4294913313u ); } }
        public static RalColor RAL3026 { get { return RalColor.FromUInt32( 4294912539u ); } }
        public static RalColor RAL3027 { get { return RalColor.FromUInt32( 4289406780u ); } }
        public static RalColor RAL3028 { get { return RalColor.FromUInt32( 4291570724u ); } }
        public static RalColor RAL3031 { get { return RalColor.FromUInt32( 4289082423u ); } }
        public static RalColor RAL3032 { get { return RalColor.FromUInt32( 4285537571u ); } }
        public static RalColor RAL3033 { get { return RalColor.FromUInt32( 4289018413u ); } }
        /// <summary>
        /// 12 entries in the 4000 series, RAL4001 to RAL4012; unlike the other series this one
        /// starts at 4001 rather than at a round thousand.
        /// </summary>
        public static RalColor RAL4001 { get { return RalColor.FromUInt32( 4286669187u ); } }
        public static RalColor RAL4002 { get { return RalColor.FromUInt32( 4287446091u ); } }
        public static RalColor RAL4003 { get { return RalColor.FromUInt32( 4291060108u ); } }
        public static RalColor RAL4004 { get { return RalColor.FromUInt32( 4284816952u ); } }
        public static RalColor RAL4005 { get { return RalColor.FromUInt32( 4285950106u ); } }
        public static RalColor RAL4006 { get { return RalColor.FromUInt32( 4287640435u ); } }
        public static RalColor RAL4007 { get { return RalColor.FromUInt32( 4282852412u ); } }
        public static RalColor RAL4008 { get { return RalColor.FromUInt32( 4286860418u ); } }
        public static RalColor RAL4009 { get { return RalColor.FromUInt32( 4288513682u ); } }
        public static RalColor RAL4010 { get { return RalColor.FromUInt32( 4290527351u ); } }
        public static RalColor RAL4011 { get { return RalColor.FromUInt32( 4285424519u ); } }
        public static RalColor RAL4012 { get { return RalColor.FromUInt32( 4285229951u ); } }
        /// <summary>
        /// 25 entries in the 5000 series, RAL5000 to RAL5026. Because each read calls FromUInt32
        /// anew, code that uses a colour many times in a loop can keep the result in a local
        /// instead of re-reading the property.
        /// </summary>
        public static RalColor RAL5000 { get { return RalColor.FromUInt32( 4281421679u ); } }
        public static RalColor RAL5001 { get { return RalColor.FromUInt32( 4279192676u ); } }
        public static RalColor RAL5002 { get { return RalColor.FromUInt32( 4278204539u ); } }
        public static RalColor RAL5003 { get { return RalColor.FromUInt32( 4280236117u ); } }
        public static RalColor RAL5004 { get { return RalColor.FromUInt32( 4279836200u ); } }
        public static RalColor RAL5005 { get { return RalColor.FromUInt32( 4278211463u ); } }
        public static RalColor RAL5007 { get { return RalColor.FromUInt32( 4281822092u ); } }
        public static RalColor RAL5008 { get { return RalColor.FromUInt32( 4281023044u ); } }
        public static RalColor RAL5009 { get { return RalColor.FromUInt32( 4280442744u ); } }
        public static RalColor RAL5010 { get { return RalColor.FromUInt32( 4278210428u ); } }
        public static RalColor RAL5011 { get { return RalColor.FromUInt32( 4279905084u ); } }
        public static RalColor RAL5012 { get { return RalColor.FromUInt32( 4278225334u ); } }
        public static RalColor RAL5013 { get { return RalColor.FromUInt32( 4279841107u ); } }
        public static RalColor RAL5014 { get { return RalColor.FromUInt32( 4284710294u ); } }
        public static RalColor RAL5015 { get { return RalColor.FromUInt32( 4278222000u ); } }
        public static RalColor RAL5017 { get { return RalColor.FromUInt32( 4278213516u ); } }
        public static RalColor RAL5018 { get { return RalColor.FromUInt32( 4278553484u ); } }
        public static RalColor RAL5019 { get { return RalColor.FromUInt32( 4278214275u ); } }
        public static RalColor RAL5020 { get { return RalColor.FromUInt32( 4278206795u ); } }
        public static RalColor RAL5021 { get { return RalColor.FromUInt32( 4278220151u ); } }
        public static RalColor RAL5022 { get { return RalColor.FromUInt32( 4280429914u ); } }
        public static RalColor RAL5023 { get { return RalColor.FromUInt32( 4282542476u ); } }
        public static RalColor RAL5024 { get { return RalColor.FromUInt32( 4284519340u ); } }
        public static RalColor RAL5025 { get { return RalColor.FromUInt32( 4280379772u ); } }
        public static RalColor RAL5026 { get { return RalColor.FromUInt32( 4279185490u ); } }
        /// <summary>
        /// 36 entries in the 6000 series, RAL6000 to RAL6038, the second largest group in the
        /// class.
        /// </summary>
        public static RalColor RAL6000 { get { return RalColor.FromUInt32( 4282152032u ); } }
        public static RalColor RAL6001 { get { return RalColor.FromUInt32( 4281755445u ); } }
        public static RalColor RAL6002 { get { return RalColor.FromUInt32( 4281489704u ); } }
        public static RalColor RAL6003 { get { return RalColor.FromUInt32( 4283454268u ); } }
        public static RalColor RAL6004 { get { return RalColor.FromUInt32( 4278338626u ); } }
        public static RalColor RAL6005 { get { return RalColor.FromUInt32( 4279321138u ); } }
        public static RalColor RAL6006 { get { return RalColor.FromUInt32( 4282136878u ); } }
        public static RalColor RAL6007 { get { return RalColor.FromUInt32( 4281086498u ); } }
        public static RalColor RAL6008 { get { return RalColor.FromUInt32( 4281807914u ); } }
        public static RalColor RAL6009 { get { return RalColor.FromUInt32( 4280759594u ); } }
        public static RalColor RAL6010 { get { return RalColor.FromUInt32( 4283264825u ); } }
        public static RalColor RAL6011 { get { return RalColor.FromUInt32( 4285299801u ); } }
        public static RalColor RAL6012 { get { return RalColor.FromUInt32( 4281351482u ); } }
        public static RalColor RAL6013 { get { return RalColor.FromUInt32( 4286412378u ); } }
        public static RalColor RAL6014 { get { return RalColor.FromUInt32( 4282859829u ); } }
        public static RalColor RAL6015 { get { return RalColor.FromUInt32( 4282203446u ); } }
        public static RalColor RAL6016 { get { return RalColor.FromUInt32( 4278217036u ); } }
        public static RalColor RAL6017 { get { return RalColor.FromUInt32( 4283989824u ); } }
        public static RalColor RAL6018 { get { return RalColor.FromUInt32( 4284586299u ); } }
        public static RalColor RAL6019 { get { return RalColor.FromUInt32( 4290367148u ); } }
        public static RalColor RAL6020 { get { return RalColor.FromUInt32( 4281811503u ); } }
        public static RalColor RAL6021 { get { return RalColor.FromUInt32( 4287273335u ); } }
        public static RalColor RAL6022 { get { return RalColor.FromUInt32( 4282004263u ); } }
        public static RalColor RAL6024 { get { return RalColor.FromUInt32( 4278223697u ); } }
        public static RalColor RAL6025 { get { return RalColor.FromUInt32( 4284378683u ); } }
        public static RalColor RAL6026 { get { return RalColor.FromUInt32( 4278214478u ); } }
        public static RalColor RAL6027 { get { return RalColor.FromUInt32( 4286495413u ); } }
        public static RalColor RAL6028 { get { return RalColor.FromUInt32( 4281422914u ); } }
        public static RalColor RAL6029 { get { return RalColor.FromUInt32( 4278218557u ); } }
        public static RalColor RAL6032 { get { return RalColor.FromUInt32( 4280516434u ); } }
        public static RalColor RAL6033 { get { return RalColor.FromUInt32( 4282812287u ); } }
        public static RalColor RAL6034 { get { return RalColor.FromUInt32( 4286229676u ); } }
        public static RalColor RAL6035 { get { return RalColor.FromUInt32( 4279848229u ); } }
        public static RalColor RAL6036 { get { return RalColor.FromUInt32( 4278474571u ); } }
        public static RalColor RAL6037 { get { return RalColor.FromUInt32( 4278225705u ); } }
        public static RalColor RAL6038 { get { return RalColor.FromUInt32( 4278236442u ); } }
        /// <summary>
        /// 38 entries in the 7000 series, RAL7000 to RAL7048, the largest group in the class.
        /// </summary>
        public static RalColor RAL7000 { get { return RalColor.FromUInt32( 4286220430u ); } }
        public static RalColor RAL7001 { get { return RalColor.FromUInt32( 4287403677u ); } }
        public static RalColor RAL7002 { get { return RalColor.FromUInt32( 4286675043u ); } }
        public static RalColor RAL7003 { get { return RalColor.FromUInt32( 4286215785u ); } }
        public static RalColor RAL7004 { get { return RalColor.FromUInt32( 4288387995u ); } }
        public static RalColor RAL7005 { get { return RalColor.FromUInt32( 4285296235u ); } }
        public static RalColor RAL7006 { get { return RalColor.FromUInt32( 4285950558u ); } }
        public static RalColor RAL7008 { get { return RalColor.FromUInt32( 4285816381u ); } }
        public static RalColor RAL7009 { get { return RalColor.FromUInt32( 4284309592u ); } }
        public static RalColor RAL7010 { get { return RalColor.FromUInt32( 4283980886u ); } }
        public static RalColor RAL7011 { get { return RalColor.FromUInt32( 4283586909u ); } }
        public static RalColor RAL7012 { get { return RalColor.FromUInt32( 4283915614u ); } }
        public static RalColor RAL7013 { get { return RalColor.FromUInt32( 4283912260u ); } }
        public static RalColor RAL7015 { get { return RalColor.FromUInt32( 4283388760u ); } }
        public static RalColor RAL7016 { get { return RalColor.FromUInt32( 4281876034u ); } }
        public static RalColor RAL7021 { get { return RalColor.FromUInt32( 4281283124u ); } }
        public static RalColor RAL7022 { get { return RalColor.FromUInt32( 4283189828u ); } }
        public static RalColor RAL7023 { get { return RalColor.FromUInt32( 4286611574u ); } }
        public static RalColor RAL7024 { get { return RalColor.FromUInt32( 4282730830u ); } }
        public static RalColor RAL7026 { get { return RalColor.FromUInt32( 4281811781u ); } }
        public static RalColor RAL7030 { get { return RalColor.FromUInt32( 4287794821u ); } }
        public static RalColor RAL7031 { get { return RalColor.FromUInt32( 4284180589u ); } }
        public static RalColor RAL7032 { get { return RalColor.FromUInt32( 4290097313u ); } }
        public static RalColor RAL7033 { get { return RalColor.FromUInt32( 4286546548u ); } }
        public static RalColor RAL7034 { get { return RalColor.FromUInt32( 4287793263u ); } }
        public static RalColor RAL7035 { get { return RalColor.FromUInt32( 4291151812u ); } }
        public static RalColor RAL7036 { get { return RalColor.FromUInt32( 4288123794u ); } }
        public static RalColor RAL7037 { get { return RalColor.FromUInt32( 4286217082u ); } }
        public static RalColor RAL7038 { get { return RalColor.FromUInt32( 4289769641u ); } }
        public static RalColor RAL7039 { get { return RalColor.FromUInt32( 4285228638u ); } }
        public static RalColor RAL7040 { get { return RalColor.FromUInt32( 4288192161u ); } }
        public static RalColor RAL7042 { get { return RalColor.FromUInt32( 4287533713u ); } }
        public static RalColor RAL7043 { get { return RalColor.FromUInt32( 4283388496u ); } }
        public static RalColor RAL7044 { get { return RalColor.FromUInt32( 4290229160u ); } }
        public static RalColor RAL7045 { get { return RalColor.FromUInt32( 4287468181u ); } }
        public static RalColor RAL7046 { get { return RalColor.FromUInt32( 4286547594u ); } }
        public static RalColor RAL7047 { get { return RalColor.FromUInt32( 4291348679u ); } }
        public static RalColor RAL7048 { get { return RalColor.FromUInt32( 4286675827u ); } }
        /// <summary>
        /// 20 entries in the 8000 series, RAL8000 to RAL8029.
        /// </summary>
        public static RalColor RAL8000 { get { return RalColor.FromUInt32( 4287195454u ); } }
        public static RalColor RAL8001 { get { return RalColor.FromUInt32( 4288504363u ); } }
        public static RalColor RAL8002 { get { return RalColor.FromUInt32( 4286139710u ); } }
        public static RalColor RAL8003 { get { return RalColor.FromUInt32( 4286466854u ); } }
        public static RalColor RAL8004 { get { return RalColor.FromUInt32( 4287449393u ); } }
        public static RalColor RAL8007 { get { return RalColor.FromUInt32( 4285547818u ); } }
        public static RalColor RAL8008 { get { return RalColor.FromUInt32( 4285680165u ); } }
        public static RalColor RAL8011 { get { return RalColor.FromUInt32( 4284102694u ); } }
        public static RalColor RAL8012 { get { return RalColor.FromUInt32( 4284887851u ); } }
        public static RalColor RAL8014 { get { return RalColor.FromUInt32( 4283053350u ); } }
        public static RalColor RAL8015 { get { return RalColor.FromUInt32( 4284362534u ); } }
        public static RalColor RAL8016 { get { return RalColor.FromUInt32( 4283181856u ); } }
        public static RalColor RAL8017 { get { return RalColor.FromUInt32( 4282658601u ); } }
        public static RalColor RAL8019 { get { return RalColor.FromUInt32( 4282201653u ); } }
        public static RalColor RAL8022 { get { return RalColor.FromUInt32( 4279899928u ); } }
        public static RalColor RAL8023 { get { return RalColor.FromUInt32( 4288960297u ); } }
        public static RalColor RAL8024 { get { return RalColor.FromUInt32( 4286140472u ); } }
        public static RalColor RAL8025 { get { return RalColor.FromUInt32( 4285880391u ); } }
        public static RalColor RAL8028 { get { return RalColor.FromUInt32( 4283513386u ); } }
        public static RalColor RAL8029 { get { return RalColor.FromUInt32( 4286529585u ); } }
        /// <summary>
        /// 14 entries in the 9000 series, RAL9001 to RAL9023, which end the catalogue of 213
        /// colours. A new code belongs inside its series at the position its number gives, so the
        /// ascending order used throughout is kept.
        /// </summary>
        public static RalColor RAL9001 { get { return RalColor.FromUInt32( 4293517522u ); } }
        public static RalColor RAL9002 { get { return RalColor.FromUInt32( 4292335051u ); } }
        public static RalColor RAL9003 { get { return RalColor.FromUInt32( 4293717223u ); } }
        public static RalColor RAL9004 { get { return RalColor.FromUInt32( 4281019180u ); } }
        public static RalColor RAL9005 { get { return RalColor.FromUInt32( 4279111184u ); } }
        public static RalColor RAL9006 { get { return RalColor.FromUInt32( 4288782752u ); } }
        public static RalColor RAL9007 { get { return RalColor.FromUInt32( 4287071617u ); } }
        public static RalColor RAL9010 { get { return RalColor.FromUInt32( 4294044897u ); } }
        public static RalColor RAL9011 { get { return RalColor.FromUInt32( 4280756523u ); } }
        public static RalColor RAL9016 { get { return RalColor.FromUInt32( 4294045930u ); } }
        public static RalColor RAL9017 { get { return RalColor.FromUInt32( 4280953130u ); } }
        public static RalColor RAL9018 { get { return RalColor.FromUInt32( 4291349444u ); } }
        public static RalColor RAL9022 { get { return RalColor.FromUInt32( 4286940547u ); } }
        public static RalColor RAL9023 { get { return RalColor.FromUInt32( 4286151546u ); } }
    }
}
