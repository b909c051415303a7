/*
 * Persists a UserState in browser local storage under one fixed key and treats anything older than
 * a day as expired. LoadAsync returns the stored state only when it is fresh; otherwise it removes
 * the entry and returns a new UserState. A new UserState is also the result when nothing is stored
 * or any error occurs.
 */
using Blazored.LocalStorage;
using IxreFen.Models;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace IxreFen.Services
{
    public class UserStateService
    {
        [JsonIgnore]
        private readonly ILocalStorageService localStorage;
        [JsonIgnore]
        private readonly string              LocalStorageKey = "userState";

        /// <summary>
        /// This constructor leaves localStorage null, so storage calls on such an instance throw;
        /// LoadAsync absorbs that and returns a new UserState.
        /// </summary>
        public UserStateService()
        {
        }

        public UserStateService(ILocalStorageService localStorage)
        {
            this.localStorage = localStorage;
        }

        public async Task SaveAsync(UserState userState , CancellationToken cancellationToken = default)
        {
            await localStorage.SetItemAsync(LocalStorageKey, userState , cancellationToken);
        }

        public async Task<UserState> LoadAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                var userState = await localStorage.GetItemAsync<UserState>(LocalStorageKey , cancellationToken);

                // Expiry uses TotalDays > 1, so a stamp exactly 24 hours old is kept while one 25
                // hours old (about 1.04 days) is cleared.
                if (userState != null)
                {
                    // ตรวจสอบว่าข้อมูลเกิน 24 ชั่วโมงหรือไม่
                    if ((DateTime.UtcNow - userState.DateTimeStamp).TotalDays > 1)
                    {
                        await ClearAsync(cancellationToken);
                    }
                    else
                    {
                        return userState; 
                    }
                }
                
            }
            catch (Exception)
            {
            }
            
            return new UserState();
        }

        public async Task ClearAsync(CancellationToken cancellationToken = default)
        {
            await localStorage.RemoveItemAsync(LocalStorageKey, cancellationToken);
        }
    }
}
