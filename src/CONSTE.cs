/*
 * Defines four constant string codes, named for connect, read, result and file warnings.
 */
namespace LH_WelviNor_Main
{
    class CONSTE
    {
        public const string WARNING_CONNECT = "E10000";
        public const string WARNING_READ = "E10001";
        public const string WARNING_RESULT = "E10002";
        public const string WARNING_FILE = "E10003";
    }
}
