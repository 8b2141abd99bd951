/*
 * Stand-in for the Windows sound API (winmm.dll) on hosts without it; there is no sound
 * device here, so nothing is played. Sound.PlaySound calls PlaySound(byte[], IntPtr, uint)
 * with an in-memory WAV image: a RIFF/WAVE image is reported on standard error with its
 * size and the flags, and anything else is refused.
 */
#include <stdio.h>
#include <string.h>

int PlaySound(const unsigned char *data, void *hmod, unsigned int flags)
{
	unsigned int size;

	(void)hmod;
	if (data == NULL || memcmp(data, "RIFF", 4) != 0 || memcmp(data + 8, "WAVE", 4) != 0)
		return 0;
	size = data[4] | data[5] << 8 | data[6] << 16 | (unsigned int)data[7] << 24;
	fprintf(stderr, "winmm stand-in: PlaySound WAVE of %u bytes, flags 0x%x\n", size + 8, flags);
	return 1;
}
