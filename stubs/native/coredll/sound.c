/* Stand-in for the speaker: Windows CE coredll.dll PlaySound. Nothing is heard; each sound played is
 * recorded in the device folder.
 * Device folder:
 *   sounds.txt  one line appended per sound: the file name (SND_FILENAME) or "memory <bytes>" for a WAV
 *               image in memory (SND_MEMORY, its length from the RIFF header). */
#include "device.h"

#define SND_MEMORY 4

int PlaySound(const char *sound, void *module, int flags)
{
    char p[1024];
    FILE *f = fopen(dev_path("sounds.txt", p, sizeof p), "a");
    if (!f) return 0;
    if (flags & SND_MEMORY) {
        const unsigned char *b = (const unsigned char *)sound;
        fprintf(f, "memory %u\n", (unsigned)(b[4] | b[5] << 8 | b[6] << 16 | (unsigned)b[7] << 24) + 8);
    } else
        fprintf(f, "%s\n", sound);
    fclose(f);
    return 1;
}
