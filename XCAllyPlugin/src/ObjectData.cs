/*
 * Holds shared state for one instance: a background sync task with its cancellation source, a key
 * string, and thread-safe maps keyed by user name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace XCAllyPlugin
{
    public class ObjectData
    {
        public Task SyncTask;
        public CancellationToken SyncTaskCancellationToken;
        /// <summary>
        /// The token field is not derived from this source here.
        /// </summary>
        public CancellationTokenSource SyncTaskCancellationTokenSource = new CancellationTokenSource();
        public string APIKey = string.Empty;
        /// <summary>
        /// The outer ConcurrentDictionary allows access from several threads, but each inner
        /// SortedDictionary is not itself synchronized.
        /// </summary>
        public ConcurrentDictionary<string, SortedDictionary<string, object>> UserNameToAgent				= new ConcurrentDictionary<string, SortedDictionary<string, object>>();
        public ConcurrentDictionary<string, SortedDictionary<string, object>> UserNameToRealtimeAgent		= new ConcurrentDictionary<string, SortedDictionary<string, object>>();
        public ConcurrentDictionary<string, string> UserNameToPauseType								= new ConcurrentDictionary<string, string>();
        public ConcurrentDictionary<string, DateTime> UserNameLastSeen								= new ConcurrentDictionary<string, DateTime>();
    }
}
