/*
 * Stand-in for the Windows library urlmon.dll (not available off Windows). Exports
 * FindMimeFromData as the content parser calls it: the MIME type is sniffed from the data
 * buffer alone (the URL and proposed type are not used by that caller) by the signatures of the
 * known formats; other data is text/plain when it holds only text characters, else
 * application/octet-stream. The result is a UTF-16 string allocated with malloc, which the
 * caller releases with Marshal.FreeCoTaskMem.
 */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <ctype.h>

#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_OUTOFMEMORY ((int32_t)0x8007000E)

static int starts(const unsigned char *b, int n, const char *sig, int len)
{
    return n >= len && memcmp(b, sig, len) == 0;
}

static int starts_nocase(const unsigned char *b, int n, const char *sig)
{
    int len = (int)strlen(sig);
    if (n < len) return 0;
    for (int i = 0; i < len; i++)
        if (tolower(b[i]) != sig[i]) return 0;
    return 1;
}

static const char *sniff(const unsigned char *b, int n)
{
    if (starts(b, n, "%PDF", 4)) return "application/pdf";
    if (starts(b, n, "%!", 2)) return "application/postscript";
    if (starts(b, n, "GIF87a", 6) || starts(b, n, "GIF89a", 6)) return "image/gif";
    if (starts(b, n, "\xFF\xD8\xFF", 3)) return "image/pjpeg";
    if (starts(b, n, "\x89PNG\r\n\x1A\n", 8)) return "image/x-png";
    if (starts(b, n, "II*\0", 4) || starts(b, n, "MM\0*", 4)) return "image/tiff";
    if (starts(b, n, "BM", 2)) return "image/bmp";
    if (starts(b, n, "PK\x03\x04", 4)) return "application/x-zip-compressed";
    if (starts(b, n, "\x1F\x8B", 2)) return "application/x-gzip-compressed";
    if (starts(b, n, "MZ", 2)) return "application/x-msdownload";
    if (starts(b, n, "{\\rtf", 5)) return "text/richtext";

    int i = 0;
    while (i < n && isspace(b[i])) i++;
    if (starts_nocase(b + i, n - i, "<html") || starts_nocase(b + i, n - i, "<!doctype html")) return "text/html";
    if (starts_nocase(b + i, n - i, "<?xml")) return "text/xml";

    /* The caller passes a zero-filled tail after short data, so trailing zeros end the text. */
    int end = n;
    while (end > 0 && b[end - 1] == 0) end--;
    for (i = 0; i < end; i++)
        if (b[i] < 0x20 && b[i] != '\t' && b[i] != '\r' && b[i] != '\n' && b[i] != '\f')
            return "application/octet-stream";
    return "text/plain";
}

int32_t FindMimeFromData(void *pBC, const uint16_t *pwzUrl, const unsigned char *pBuffer, int32_t cbSize,
                         const uint16_t *pwzMimeProposed, int32_t dwMimeFlags, uint16_t **ppwzMimeOut, int32_t dwReserved)
{
    if (ppwzMimeOut == NULL || (pBuffer == NULL && cbSize > 0)) return E_INVALIDARG;
    const char *mime = sniff(pBuffer, cbSize);
    size_t len = strlen(mime);
    uint16_t *out = malloc((len + 1) * sizeof(uint16_t));
    if (out == NULL) return E_OUTOFMEMORY;
    for (size_t i = 0; i <= len; i++) out[i] = (uint16_t)(unsigned char)mime[i];
    *ppwzMimeOut = out;
    return S_OK;
}
