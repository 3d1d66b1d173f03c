/* Stand-in for winmm.dll (the Windows multimedia API) under Mono on Linux, where it doesn't exist: FormMain reads and
 * sets the wave-out volume (waveOutGetVolume/waveOutSetVolume) for its volume track bar. This keeps the volume the
 * program sets (low word left, high word right channel) and hands it back; no sound device is driven.
 * Built as libwinmm.so next to the program, where Mono finds it for DllImport("winmm.dll"). */
static unsigned int wave_out_volume = 0xFFFFFFFFu;

unsigned int waveOutGetVolume(void *hwo, unsigned int *volume)
{
    (void)hwo;
    if (!volume)
        return 11; /* MMSYSERR_INVALPARAM */
    *volume = wave_out_volume;
    return 0;      /* MMSYSERR_NOERROR */
}

unsigned int waveOutSetVolume(void *hwo, unsigned int volume)
{
    (void)hwo;
    wave_out_volume = volume;
    return 0;
}
