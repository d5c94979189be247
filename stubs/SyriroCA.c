/* Stand-in for the maker's native library SyriroCA.dll, which can't be had here.
   A check code is the hex of "hashTxt;hashXml"; Decoding gives that text back,
   or "" for a code that Coding could not have made. Both return malloc'd
   strings, which Checking frees with Marshal.FreeHGlobal. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const char digits[] = "0123456789abcdef";

char *Coding(const char *pchHashTxt, const char *pchHashXml)
{
    size_t n = strlen(pchHashTxt) + strlen(pchHashXml) + 1, i;
    char *plain = malloc(n + 1), *code = malloc(2 * n + 1);
    sprintf(plain, "%s;%s", pchHashTxt, pchHashXml);
    for (i = 0; i < n; i++) {
        code[2 * i] = digits[(unsigned char)plain[i] >> 4];
        code[2 * i + 1] = digits[plain[i] & 15];
    }
    code[2 * n] = '\0';
    free(plain);
    return code;
}

char *Decoding(const char *pchCheckCode)
{
    size_t len = strlen(pchCheckCode), i;
    char *plain = calloc(len / 2 + 1, 1);
    if (len % 2 || strspn(pchCheckCode, digits) != len)
        return plain;
    for (i = 0; i < len / 2; i++)
        plain[i] = (char)((strchr(digits, pchCheckCode[2 * i]) - digits) << 4
                          | (strchr(digits, pchCheckCode[2 * i + 1]) - digits));
    if (strlen(plain) != len / 2 || !strchr(plain, ';'))
        plain[0] = '\0';
    return plain;
}
