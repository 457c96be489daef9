/*
 * Stand-in for the native CBPEProxy.dll (not available: a native product library). Exports
 * downgrade4A as the PdlParser program calls it: copies a PostScript or PCL 5 job to the output
 * path, changed so that it prints two-sided, in grayscale and/or with a forced number of copies.
 *  - A PJL header gets @PJL SET DUPLEX=ON / RENDERMODE=GRAYSCALE / COPIES=n before ENTER LANGUAGE.
 *  - PostScript gets its color operators redefined to set the equivalent gray right after its
 *    first line, and a setpagedevice request (Duplex, NumCopies) just before its first page.
 *  - PCL 5 gets ESC & l 1 S (duplex) and ESC & l n X (copies) after its first reset, its own
 *    simplex (ESC & l 0 S) and copy commands changed to match, and its color modes
 *    (ESC * r n U) switched to monochrome (n = 1).
 *  - PDF is handed on to Ghostscript (gs): rewritten through its pdfwrite device, converted to gray,
 *    with the viewer preferences a printer takes from it (/Duplex /DuplexFlipLongEdge, /NumCopies).
 * Return value: 0 success, 1 input unreadable, 2 output not writable, 3 language not recognised,
 * 4 Ghostscript failed.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <unistd.h>
#include <sys/wait.h>

typedef struct { unsigned char *data; size_t len, cap; } buffer;

static void put(buffer *b, const void *src, size_t n)
{
    if (b->len + n > b->cap) {
        b->cap = (b->len + n) * 2 + 64;
        b->data = realloc(b->data, b->cap);
    }
    memcpy(b->data + b->len, src, n);
    b->len += n;
}

static void puts_(buffer *b, const char *s) { put(b, s, strlen(s)); }

static int ieq_prefix(const unsigned char *p, const unsigned char *end, const char *what)
{
    size_t n = strlen(what);
    if ((size_t)(end - p) < n) return 0;
    for (size_t i = 0; i < n; i++)
        if (toupper(p[i]) != toupper((unsigned char)what[i])) return 0;
    return 1;
}

static const char *GRAY_PROCS =
    "/setrgbcolor { 0.11 mul exch 0.59 mul add exch 0.3 mul add setgray } bind def\n"
    "/setcmykcolor { 4 1 roll 0.11 mul exch 0.59 mul add exch 0.3 mul add add 1 exch sub dup 0 lt { pop 0 } if setgray } bind def\n"
    "/sethsbcolor { exch pop exch pop setgray } bind def\n";

static int downgrade_pdf(const char *inputFilePath, const char *outputFilePath, int forceDuplex, int forceGrayscale, int forcedCopyCount)
{
    char output[4096], preferences[256] = "", pdfmark[384];
    const char *argv[16];
    int n = 0;
    snprintf(output, sizeof output, "-sOutputFile=%s", outputFilePath);
    argv[n++] = "gs";
    argv[n++] = "-q";
    argv[n++] = "-dSAFER";
    argv[n++] = "-dBATCH";
    argv[n++] = "-dNOPAUSE";
    argv[n++] = "-sDEVICE=pdfwrite";
    argv[n++] = output;
    if (forceGrayscale) {
        argv[n++] = "-sColorConversionStrategy=Gray";
        argv[n++] = "-dProcessColorModel=/DeviceGray";
    }
    if (forceDuplex) strcat(preferences, " /Duplex /DuplexFlipLongEdge");
    if (forcedCopyCount > 0) snprintf(preferences + strlen(preferences), sizeof preferences - strlen(preferences), " /NumCopies %d", forcedCopyCount);
    if (preferences[0]) {
        snprintf(pdfmark, sizeof pdfmark, "[ {Catalog} << /ViewerPreferences <<%s >> >> /PUT pdfmark", preferences);
        argv[n++] = "-c";
        argv[n++] = pdfmark;
        argv[n++] = "-f";
    }
    argv[n++] = inputFilePath;
    argv[n] = NULL;

    pid_t pid = fork();
    if (pid < 0) return 4;
    if (pid == 0) {
        execvp("gs", (char *const *)argv);
        _exit(127);
    }
    int status = 0;
    waitpid(pid, &status, 0);
    return WIFEXITED(status) && WEXITSTATUS(status) == 0 ? 0 : 4;
}

int downgrade4A(const char *inputFilePath, const char *outputFilePath, int forceDuplex, int forceGrayscale, int forcedCopyCount)
{
    FILE *f = fopen(inputFilePath, "rb");
    if (!f) return 1;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    unsigned char *in = malloc(n + 1);
    size_t size = fread(in, 1, n, f);
    fclose(f);
    const unsigned char *p = in, *end = in + size;
    buffer out = {0};
    char text[128];

    if (size >= 5 && memcmp(p, "%PDF-", 5) == 0) {
        free(in);
        return downgrade_pdf(inputFilePath, outputFilePath, forceDuplex, forceGrayscale, forcedCopyCount);
    }

    /* PJL header */
    if (size >= 9 && memcmp(p, "\x1b%-12345X", 9) == 0) {
        put(&out, p, 9);
        p += 9;
        while (p < end && ieq_prefix(p, end, "@PJL")) {
            const unsigned char *eol = p;
            while (eol < end && *eol != '\n') eol++;
            if (eol < end) eol++;
            if (ieq_prefix(p, end, "@PJL ENTER LANGUAGE")) {
                if (forceDuplex) puts_(&out, "@PJL SET DUPLEX=ON\r\n");
                if (forceGrayscale) puts_(&out, "@PJL SET RENDERMODE=GRAYSCALE\r\n");
                if (forcedCopyCount > 0) { snprintf(text, sizeof text, "@PJL SET COPIES=%d\r\n", forcedCopyCount); puts_(&out, text); }
            }
            put(&out, p, eol - p);
            p = eol;
        }
    }

    if (end - p >= 2 && p[0] == '%' && p[1] == '!') {
        const unsigned char *eol = p;
        while (eol < end && *eol != '\n') eol++;
        if (eol < end) eol++;
        put(&out, p, eol - p);
        if (forceGrayscale) puts_(&out, GRAY_PROCS);
        /* The device request goes just before the first page, after the job's own setup. */
        const unsigned char *page = eol;
        while (page + 7 <= end && memcmp(page, "%%Page:", 7) != 0) page++;
        if (page + 7 > end) page = eol;
        put(&out, eol, page - eol);
        if (forceDuplex || forcedCopyCount > 0) {
            puts_(&out, "<<");
            if (forceDuplex) puts_(&out, " /Duplex true");
            if (forcedCopyCount > 0) { snprintf(text, sizeof text, " /NumCopies %d", forcedCopyCount); puts_(&out, text); }
            puts_(&out, " >> setpagedevice\n");
        }
        eol = page;
        put(&out, eol, end - eol);
    } else if (p < end && p[0] == 0x1B) {
        int inserted = 0;
        while (p < end) {
            if (p[0] != 0x1B || p + 2 >= end) { put(&out, p, 1); p++; continue; }
            if (p[1] == 'E') {
                put(&out, p, 2);
                p += 2;
                if (!inserted) {
                    if (forceDuplex) puts_(&out, "\x1b&l1S");
                    if (forcedCopyCount > 0) { snprintf(text, sizeof text, "\x1b&l%dX", forcedCopyCount); puts_(&out, text); }
                    inserted = 1;
                }
                continue;
            }
            unsigned char group = p[1], param = p[2];
            if (group < 0x21 || group > 0x2F) { put(&out, p, 2); p += 2; continue; }
            /* Parameterized command: each value ends with a letter, lower case continues it. */
            put(&out, p, 3);
            const unsigned char *q = p + 3;
            while (q < end) {
                const unsigned char *num = q;
                while (q < end && (isdigit(*q) || *q == '-' || *q == '+' || *q == '.')) q++;
                if (q >= end) { put(&out, num, q - num); break; }
                unsigned char t = *q, term = (unsigned char)toupper(t);
                long value = atol((const char *)num);
                if (group == '&' && param == 'l' && term == 'S' && forceDuplex && value == 0) puts_(&out, "1");
                else if (group == '&' && param == 'l' && term == 'X' && forcedCopyCount > 0) { snprintf(text, sizeof text, "%d", forcedCopyCount); puts_(&out, text); }
                else if (group == '*' && param == 'r' && term == 'U' && forceGrayscale) puts_(&out, "1");
                else put(&out, num, q - num);
                put(&out, q, 1);
                q++;
                if (term == 'W' && value > 0) {
                    /* Binary data follows: copied untouched. */
                    size_t n = (size_t)value <= (size_t)(end - q) ? (size_t)value : (size_t)(end - q);
                    put(&out, q, n);
                    q += n;
                }
                if (!islower(t)) break;
            }
            p = q;
        }
    } else {
        free(in);
        free(out.data);
        return 3;
    }

    free(in);
    FILE *o = fopen(outputFilePath, "wb");
    if (!o) { free(out.data); return 2; }
    fwrite(out.data, 1, out.len, o);
    fclose(o);
    free(out.data);
    return 0;
}
