/*
 * Defines integer result codes Ok, Error and NotFound, plus the operation kinds Start, Stop and
 * StartAc.
 */
namespace ZvitServerMonitor
{
    class SControlRetCode
    {        
        public const int Ok = 0;
        public const int Error = 1;
        public const int NotFound = 2;
    }

    enum SControlOperId
    {
        Start,
        Stop,
        StartAc
    }
}
