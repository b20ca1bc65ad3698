/*
 * Lists three playback states, numbered from 1, stored as a byte.
 */
namespace IXLETOR.Business
{
    public enum State : byte { Playing = 1, Puased, Stopped };
}
