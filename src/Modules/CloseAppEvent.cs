/*
 * Empty MvvmLight message that carries no data; its type alone identifies it.
 */
using GalaSoft.MvvmLight.Messaging;

namespace Zaldaro.IEF.Examine.Modules
{
    class CloseAppEvent : MessageBase
    {
    }
}
