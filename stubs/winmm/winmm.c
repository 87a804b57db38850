/* Stand-in for WinMM's PlaySound (Windows): built as libWinMM.so for Reaction_Game's Sound.Play.
   A readable RIFF/WAVE file "plays": its name and length in seconds are printed and TRUE comes
   back; anything else gives FALSE. */
#include <stdio.h>
#include <string.h>
#include <stdint.h>

#define SND_FILENAME 0x00020000

static uint32_t le32(const unsigned char *b) { return b[0] | b[1] << 8 | b[2] << 16 | (uint32_t)b[3] << 24; }

int PlaySound(const char *sound, void *module, int flags)
{
    unsigned char head[12], chunk[8], fmt[16];
    uint32_t byte_rate = 0;
    FILE *file;
    (void)module;
    if (sound == NULL || !(flags & SND_FILENAME) || (file = fopen(sound, "rb")) == NULL)
        return 0;
    if (fread(head, 1, 12, file) != 12 || memcmp(head, "RIFF", 4) != 0 || memcmp(head + 8, "WAVE", 4) != 0) {
        fclose(file);
        return 0;
    }
    while (fread(chunk, 1, 8, file) == 8) {
        uint32_t size = le32(chunk + 4);
        if (memcmp(chunk, "fmt ", 4) == 0 && size >= 16 && fread(fmt, 1, 16, file) == 16) {
            byte_rate = le32(fmt + 8);
            fseek(file, size - 16 + (size & 1), SEEK_CUR);
        } else if (memcmp(chunk, "data", 4) == 0 && byte_rate > 0) {
            fclose(file);
            printf("PlaySound: %s (%.2f s)\n", sound, (double)size / byte_rate);
            fflush(stdout);
            return 1;
        } else
            fseek(file, size + (size & 1), SEEK_CUR);
    }
    fclose(file);
    return 0;
}
