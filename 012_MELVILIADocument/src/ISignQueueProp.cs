/*
 * Exposes two queues of integers, the second named for the receiver.
 */
using System.Collections.Generic;

namespace MELVILIA.Document
{
    interface ISignQueueProp
    {
        Queue<int> SignQueueList { get; }

        Queue<int> SignQueueListReciever { get; }
    }
}
