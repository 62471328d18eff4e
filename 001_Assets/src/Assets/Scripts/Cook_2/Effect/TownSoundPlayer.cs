/*
 * Wraps the Single.TownSound manager in a MonoBehaviour, so town sounds can be triggered through
 * methods on a component attached to a GameObject. Each method makes exactly one call to the
 * manager method of the same or a similar name and keeps no state. All clip keys and edge cases
 * therefore live in TownSoundManager. Only play calls are exposed here. The stop methods, the
 * toast lever and insert sounds, and the mixer jackpot sound must be reached through
 * Single.TownSound directly.
 */
using UnityEngine;

namespace Cook2.Town
{
    public class TownSoundPlayer : MonoBehaviour
    {
        #region BGM

        public void PlayMainBGM()
        {
            Single.TownSound.PlayMainBGM();
        }

        public void PlayAcademyBGM()
        {
            Single.TownSound.PlayAcademyBGM();
        }

        public void PlayShopBGM()
        {
            Single.TownSound.PlayShopBGM();
        }

        /// <summary>
        /// The PlantationTag is passed through unchanged. Tags other than the five that
        /// TownSoundManager switches on lead to no PlayBGM call.
        /// </summary>
        public void PlayPlantationBGM(PlantationTag plantation)
        {
            Single.TownSound.PlayPlantationBGM(plantation);
        }

        #endregion

        #region Button

        public void PlaySFX_ButtonClick()
        {
            Single.TownSound.PlaySFX_ButtonClick();
        }

        public void PlaySFX_Open()
        {
            Single.TownSound.PlaySFX_Open();
        }

        public void PlaySFX_Close()
        {
            Single.TownSound.PlaySFX_Close();
        }

        public void PlaySFX_UseRuby()
        {
            Single.TownSound.PlaySFX_UseRuby();
        }

        public void PlaySFX_LevelUp()
        {
            Single.TownSound.PlaySFX_LevelUp();
        }

        public void PlaySFX_Reward()
        {
            Single.TownSound.PlaySFX_Reward();
        }

        #endregion

        #region Plantation

        /// <summary>
        /// Despite its shorter name, this plays only the toast start sound. The manager's toast
        /// lever, insert and stop calls have no counterpart in this class.
        /// </summary>
        public void PlaySFX_Toast()
        {
            Single.TownSound.PlaySFX_ToastStart();
        }

        public void PlaySFX_Mixer()
        {
            Single.TownSound.PlaySFX_Mixer();
        }

        public void PlaySFX_Waffle()
        {
            Single.TownSound.PlaySFX_Waffle();
        }

        public void PlaySFX_ToastComplete()
        {
            Single.TownSound.PlaySFX_ToastComplete();
        }

        public void PlaySFX_WaffleComplete()
        {
            Single.TownSound.PlaySFX_WaffleComplete();
        }

        public void PlaySFX_MixerSuccess()
        {
            Single.TownSound.PlaySFX_MixerSuccess();
        }

        public void PlaySFX_MixerFail()
        {
            Single.TownSound.PlaySFX_MixerFail();
        }

        /// <summary>
        /// The PLaySFX_ spelling matches the manager methods these forward to.
        /// </summary>
        public void PLaySFX_PlantationOpen()
        {
            Single.TownSound.PLaySFX_PlantationOpen();
        }

        public void PLaySFX_PlantingFarm()
        {
            Single.TownSound.PLaySFX_PlantingFarm();
        }

        public void PLaySFX_PlantingRanch()
        {
            Single.TownSound.PLaySFX_PlantingRanch();
        }

        public void PLaySFX_PlantingFishing()
        {
            Single.TownSound.PLaySFX_PlantingFishing();
        }

        public void PLaySFX_PlantingForest()
        {
            Single.TownSound.PLaySFX_PlantingForest();
        }

        public void PLaySFX_PlantingMine()
        {
            Single.TownSound.PLaySFX_PlantingMine();
        }

        public void PLaySFX_PlantingComplete()
        {
            Single.TownSound.PLaySFX_PlantingComplete();
        }

        #endregion
    }
}
