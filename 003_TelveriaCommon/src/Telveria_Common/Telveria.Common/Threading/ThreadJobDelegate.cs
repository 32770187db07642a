/*
 * Callbacks taking a ThreadJob; the first is also given an Exception.
 */
using System;

namespace Telveria.Common.Threading
{
    public delegate void ThreadJobException(ThreadJob job, Exception e);
    public delegate void ThreadJobFinished(ThreadJob job);
}
