/*
 * Keeps the watchdogs in the order given to the constructor and forwards Setup, TearDown, Resume
 * and Pause to each of them in that order. It can also find one by name or return the whole set.
 */
using ALog.Domain.Common;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.Common
{
    public class WatchDogHouse
    {
        public WatchDogHouse(params SystemWatchDog[] dogs)
        {
            this.watchDogs = new List<SystemWatchDog>();
            foreach (SystemWatchDog d in dogs)
            {
                this.watchDogs.Add(d);
            }
        }
        public void Setup()
        {
            foreach (SystemWatchDog d in this.watchDogs)
            {
                d.Setup();
            }
        }
        public void TearDown()
        {
            foreach (SystemWatchDog d in this.watchDogs)
            {
                d.TearDown();
            }
        }
        public void Resume()
        {
            foreach (SystemWatchDog d in this.watchDogs)
            {
                d.Resume();
            }
        }
        public void Pause()
        {
            foreach (SystemWatchDog d in this.watchDogs)
            {
                d.Pause();
            }
        }
        /// <summary>
        /// Uses exact, case-sensitive name comparison. With duplicate names the first registered
        /// dog wins, and an unknown name returns null.
        /// </summary>
        public SystemWatchDog WhistleUp(string dogName)
        {
            return this.watchDogs.FirstOrDefault(d => d.Name == dogName);
        }

        /// <summary>
        /// Returns the internal list itself, not a copy.
        /// </summary>
        public IEnumerable<SystemWatchDog> EnumerateDogs()
        {
            return this.watchDogs;
        }

        private readonly List<SystemWatchDog> watchDogs;
    }
}
