/*
 * Stand-in for the native print-job parser library Parsers.dll (not available: a native product
 * library). Exports CPlusPlusExecutePDLParse as the PdlParser program calls it. It reads the job
 * file itself: a PJL header, then PostScript, PCL 5 or PDF, and counts pages (mono and color), copies,
 * duplex and media size from the job's own commands. A PDF page's color is read from the ink
 * Ghostscript (gs) puts on it; without gs its pages count as mono.
 *
 * PDL type codes returned: 1 PostScript, 2 PCL 5, 3 PDF.
 * Return value: 0 success, 1 file missing or unreadable, 2 empty file, 3 page description
 * language not recognised or not read (PCL XL, which PJL names PCLXL).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <ctype.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/wait.h>

#define PDL_POSTSCRIPT 1
#define PDL_PCL5 2
#define PDL_PDF 3
#define PDL_NOT_READ (-1)
#define MEDIA_CAPACITY 1000

typedef struct {
    int bw_pages, color_pages, copies, duplex, pdl, nup;
    char media[128];
} job_info;

static char *utf16_to_utf8(const uint16_t *w)
{
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c <= 0xDBFF && w[i + 1] >= 0xDC00 && w[i + 1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        }
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

static unsigned char *read_file(const char *path, size_t *size)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    unsigned char *buf = malloc(n + 1);
    *size = fread(buf, 1, n, f);
    buf[*size] = 0;
    fclose(f);
    return buf;
}

static const unsigned char *find(const unsigned char *from, const unsigned char *end, const char *what)
{
    size_t n = strlen(what);
    for (const unsigned char *p = from; p + n <= end; p++)
        if (memcmp(p, what, n) == 0) return p;
    return NULL;
}

static int ieq_prefix(const unsigned char *p, const unsigned char *end, const char *what)
{
    size_t n = strlen(what);
    if ((size_t)(end - p) < n) return 0;
    for (size_t i = 0; i < n; i++)
        if (toupper(p[i]) != toupper((unsigned char)what[i])) return 0;
    return 1;
}

static const char *media_from_points(double w, double h)
{
    static const struct { const char *name; double w, h; } sizes[] = {
        {"A4", 595, 842}, {"Letter", 612, 792}, {"Legal", 612, 1008}, {"A3", 842, 1191},
        {"A5", 420, 595}, {"Executive", 522, 756}, {"Tabloid", 792, 1224}};
    for (size_t i = 0; i < sizeof sizes / sizeof sizes[0]; i++)
        if ((abs((int)(w - sizes[i].w)) <= 2 && abs((int)(h - sizes[i].h)) <= 2) ||
            (abs((int)(h - sizes[i].w)) <= 2 && abs((int)(w - sizes[i].h)) <= 2))
            return sizes[i].name;
    return NULL;
}

/* PJL job settings (@PJL SET NAME=VALUE) ahead of the page description; returns where it ends. */
static const unsigned char *parse_pjl(const unsigned char *p, const unsigned char *end, job_info *job)
{
    if ((size_t)(end - p) >= 9 && memcmp(p, "\x1b%-12345X", 9) == 0) p += 9;
    while (p < end && ieq_prefix(p, end, "@PJL")) {
        const unsigned char *eol = p;
        while (eol < end && *eol != '\n') eol++;
        char line[256];
        size_t n = (size_t)(eol - p) < sizeof line - 1 ? (size_t)(eol - p) : sizeof line - 1;
        for (size_t i = 0; i < n; i++) line[i] = (char)toupper(p[i]);
        line[n] = 0;
        char *v;
        if ((v = strstr(line, "SET DUPLEX")) && (v = strchr(v, '='))) job->duplex = strstr(v, "ON") != NULL;
        if ((v = strstr(line, "SET COPIES")) && (v = strchr(v, '='))) job->copies = atoi(v + 1);
        if ((v = strstr(line, "SET QTY")) && (v = strchr(v, '='))) job->copies = atoi(v + 1);
        if ((v = strstr(line, "SET PAPER")) && (v = strchr(v, '='))) {
            v++;
            while (*v == ' ') v++;
            size_t k = 0;
            while (v[k] && !isspace((unsigned char)v[k]) && k < sizeof job->media - 1) k++;
            /* Keep the name as PJL spells it, e.g. A4 or LETTER. */
            memcpy(job->media, v, k);
            job->media[k] = 0;
        }
        if (strstr(line, "ENTER LANGUAGE")) {
            if (strstr(line, "PCLXL")) job->pdl = PDL_NOT_READ;
            else if (strstr(line, "POSTSCRIPT")) job->pdl = PDL_POSTSCRIPT;
            else if (strstr(line, "PCL")) job->pdl = PDL_PCL5;
        }
        p = eol < end ? eol + 1 : end;
    }
    return p;
}

/* Reads up to n numbers written just before pos (PostScript operands). */
static int operands_before(const unsigned char *start, const unsigned char *pos, double *out, int n)
{
    const unsigned char *p = pos;
    for (int i = n - 1; i >= 0; i--) {
        while (p > start && isspace(p[-1])) p--;
        const unsigned char *e = p;
        while (p > start && (isdigit(p[-1]) || p[-1] == '.' || p[-1] == '-')) p--;
        if (p == e) return 0;
        out[i] = atof((const char *)p);
    }
    return 1;
}

static int is_token(const unsigned char *start, const unsigned char *end, const unsigned char *p, size_t len)
{
    int before = p == start || isspace(p[-1]) || p[-1] == '}' || p[-1] == '{' || p[-1] == ']';
    int after = p + len >= end || isspace(p[len]) || p[len] == '{' || p[len] == '}';
    return before && after;
}

/* Does this page use a non-gray color? */
static int ps_page_has_color(const unsigned char *s, const unsigned char *e)
{
    static const char *ops[] = {"setrgbcolor", "setcmykcolor", "sethsbcolor"};
    for (int k = 0; k < 3; k++) {
        size_t len = strlen(ops[k]);
        for (const unsigned char *p = find(s, e, ops[k]); p; p = find(p + len, e, ops[k])) {
            if (!is_token(s, e, p, len)) continue;
            double v[4];
            if (k == 0 && operands_before(s, p, v, 3) && !(v[0] == v[1] && v[1] == v[2])) return 1;
            if (k == 1 && operands_before(s, p, v, 4) && (v[0] != 0 || v[1] != 0 || v[2] != 0)) return 1;
            if (k == 2 && operands_before(s, p, v, 3) && v[1] != 0 && v[2] != 0) return 1;
        }
    }
    return 0;
}

static void parse_postscript(const unsigned char *s, const unsigned char *e, job_info *job)
{
    const unsigned char *p, *v;
    /* Pages: %%Page: comments, else showpage operators. */
    const unsigned char *pages[4096];
    int count = 0;
    for (p = find(s, e, "%%Page:"); p && count < 4096; p = find(p + 7, e, "%%Page:")) pages[count++] = p;
    if (count == 0) {
        const unsigned char *from = s;
        for (p = find(s, e, "showpage"); p && count < 4096; p = find(p + 8, e, "showpage")) {
            if (!is_token(s, e, p, 8)) continue;
            pages[count++] = from;
            from = p + 8;
        }
    }
    /* A job whose color operators were redefined to set gray (a grayscale rewrite) prints gray. */
    int gray_only = find(s, e, "/setrgbcolor {") != NULL && find(s, e, "setgray } bind def") != NULL;
    for (int i = 0; i < count; i++) {
        const unsigned char *pe = i + 1 < count ? pages[i + 1] : e;
        if (!gray_only && ps_page_has_color(pages[i], pe)) job->color_pages++; else job->bw_pages++;
    }
    /* The last request in the job is the one in force. */
    const unsigned char *last = NULL;
    for (p = find(s, e, "/NumCopies"); p; p = find(p + 1, e, "/NumCopies")) last = p;
    if (!last) for (p = find(s, e, "/#copies"); p; p = find(p + 1, e, "/#copies")) last = p;
    if ((p = last)) {
        v = p + (p[1] == 'N' ? 10 : 8);
        while (v < e && isspace(*v)) v++;
        if (v < e && isdigit(*v)) job->copies = atoi((const char *)v);
    }
    last = NULL;
    for (p = find(s, e, "/Duplex"); p; p = find(p + 1, e, "/Duplex")) last = p;
    if ((p = last)) {
        v = p + 7;
        while (v < e && isspace(*v)) v++;
        job->duplex = (size_t)(e - v) >= 4 && memcmp(v, "true", 4) == 0;
    }
    if ((p = find(s, e, "%%DocumentMedia:"))) {
        v = p + 16;
        while (v < e && *v == ' ') v++;
        size_t k = 0;
        while (v + k < e && !isspace(v[k]) && k < sizeof job->media - 1) k++;
        memcpy(job->media, v, k);
        job->media[k] = 0;
    } else if ((p = find(s, e, "/PageSize"))) {
        v = p + 9;
        while (v < e && (isspace(*v) || *v == '[')) v++;
        double w = atof((const char *)v), h;
        while (v < e && !isspace(*v)) v++;
        h = atof((const char *)v);
        const char *name = media_from_points(w, h);
        if (name) strcpy(job->media, name); else snprintf(job->media, sizeof job->media, "%.0fx%.0f", w, h);
    }
}

/* PCL 5: ESC & l # S duplex, ESC & l # X copies, ESC & l # A page size, ESC * r # U color planes
   (1 = monochrome), ESC * v # W color configuration; form feeds end pages. A parameterized command
   is ESC, a group character (0x21-0x2F), a parameter character, then values each ended by a
   letter: lower case continues the command, upper case ends it. Binary data (raster, fonts)
   follows a W terminator, and a color plane's raster follows ESC * b # V: both are skipped. */
static void parse_pcl(const unsigned char *s, const unsigned char *e, job_info *job)
{
    int color = 0, page_color = 0, page_marked = 0;
    for (const unsigned char *p = s; p < e; p++) {
        if (*p == 0x0C) {
            if (page_color) job->color_pages++; else job->bw_pages++;
            page_color = color;
            page_marked = 0;
            continue;
        }
        if (*p != 0x1B) {
            if (*p > ' ') { page_marked = 1; page_color |= color; }
            continue;
        }
        if ((size_t)(e - p) >= 9 && memcmp(p, "\x1b%-12345X", 9) == 0) break;
        if (p + 1 >= e) break;
        unsigned char group = p[1];
        if (group < 0x21 || group > 0x2F || p + 2 >= e) { p++; continue; }
        unsigned char param = p[2];
        const unsigned char *q = p + 3;
        p = e - 1;
        while (q < e) {
            const unsigned char *num = q;
            while (q < e && (isdigit(*q) || *q == '-' || *q == '+' || *q == '.')) q++;
            if (q >= e) break;
            int value = atoi((const char *)num);
            unsigned char t = *q;
            unsigned char term = (unsigned char)toupper(t);
            long skip = 0;
            if (group == '&' && param == 'l') {
                if (term == 'S') job->duplex = value == 1 || value == 2;
                if (term == 'X') job->copies = value;
                if (term == 'A') {
                    const char *name = value == 2 ? "Letter" : value == 3 ? "Legal" : value == 26 ? "A4" :
                                       value == 27 ? "A3" : value == 1 ? "Executive" : value == 25 ? "A5" : NULL;
                    if (name) strcpy(job->media, name);
                }
            }
            if (group == '*' && param == 'r' && term == 'U') color = value != 1;
            if (group == '*' && param == 'v' && term == 'W') color = 1;
            int raster = group == '*' && param == 'b' && (term == 'W' || term == 'V');
            if (raster && value > 0) { page_marked = 1; page_color |= color; }
            if (term == 'W' || raster) skip = value > 0 ? value : 0;
            if (isupper(t) || !islower(t)) {
                p = q + skip;
                break;
            }
            q += 1 + skip;
        }
    }
    if (page_marked) { if (page_color) job->color_pages++; else job->bw_pages++; }
}

/* Ghostscript's ink coverage device prints a line a page, "C M Y K CMYK OK": a page with cyan,
   magenta or yellow ink is a color page. Returns the pages read, or -1 when gs did not run. */
static int pdf_page_colors(const char *path, unsigned char *color, int max)
{
    int fd[2];
    if (pipe(fd) != 0) return -1;
    pid_t pid = fork();
    if (pid < 0) { close(fd[0]); close(fd[1]); return -1; }
    if (pid == 0) {
        int null = open("/dev/null", O_WRONLY);
        dup2(fd[1], 1);
        dup2(null, 2);
        close(fd[0]);
        close(fd[1]);
        execlp("gs", "gs", "-q", "-dSAFER", "-sDEVICE=inkcov", "-o", "-", path, (char *)NULL);
        _exit(127);
    }
    close(fd[1]);
    FILE *f = fdopen(fd[0], "r");
    char line[256];
    int n = 0, status = 0;
    while (fgets(line, sizeof line, f)) {
        double c, m, y, k;
        if (sscanf(line, "%lf %lf %lf %lf", &c, &m, &y, &k) == 4 && strstr(line, "CMYK")) {
            if (n < max) color[n] = c > 0 || m > 0 || y > 0;
            n++;
        }
    }
    fclose(f);
    waitpid(pid, &status, 0);
    return WIFEXITED(status) && WEXITSTATUS(status) == 0 ? n : -1;
}

/* PDF: page objects (/Type /Page), the first /MediaBox, and the viewer preferences a printer
   takes from the document (/Duplex /DuplexFlip..., /NumCopies). */
static void parse_pdf(const unsigned char *s, const unsigned char *e, const char *path, job_info *job)
{
    const unsigned char *p, *v;
    int count = 0;
    for (p = find(s, e, "/Type"); p; p = find(p + 5, e, "/Type")) {
        v = p + 5;
        while (v < e && isspace(*v)) v++;
        if ((size_t)(e - v) >= 5 && memcmp(v, "/Page", 5) == 0 && (v + 5 >= e || !isalnum(v[5]))) count++;
    }
    static unsigned char color[4096];
    int colored = pdf_page_colors(path, color, 4096);
    for (int i = 0; i < count; i++) {
        if (i < colored && i < 4096 && color[i]) job->color_pages++; else job->bw_pages++;
    }
    if ((p = find(s, e, "/MediaBox"))) {
        double box[4];
        char *q = (char *)p + 9;
        while (q < (char *)e && (isspace((unsigned char)*q) || *q == '[')) q++;
        for (int i = 0; i < 4; i++) box[i] = strtod(q, &q);
        double w = box[2] - box[0], h = box[3] - box[1];
        const char *name = media_from_points(w, h);
        if (name) strcpy(job->media, name); else snprintf(job->media, sizeof job->media, "%.0fx%.0f", w, h);
    }
    if ((p = find(s, e, "/Duplex"))) {
        v = p + 7;
        while (v < e && isspace(*v)) v++;
        job->duplex = (size_t)(e - v) >= 11 && memcmp(v, "/DuplexFlip", 11) == 0;
    }
    if ((p = find(s, e, "/NumCopies"))) {
        v = p + 10;
        while (v < e && isspace(*v)) v++;
        if (v < e && isdigit(*v)) job->copies = atoi((const char *)v);
    }
}

int CPlusPlusExecutePDLParse(const uint16_t *docFilePath, int *bwPages, int *colorPages, int *copies, int *duplex,
                             uint16_t *mediaSize, int *integerPdlType, int *pdlSpecificExtraData,
                             int *jobTypeDetected, int *nupCount)
{
    char *path = utf16_to_utf8(docFilePath);
    size_t size = 0;
    unsigned char *data = read_file(path, &size);
    if (!data) { free(path); return 1; }
    if (size == 0) { free(data); free(path); return 2; }

    job_info job;
    memset(&job, 0, sizeof job);
    job.copies = 1;
    job.nup = 1;
    const unsigned char *end = data + size;
    const unsigned char *body = parse_pjl(data, end, &job);
    if (job.pdl == 0) {
        if ((size_t)(end - body) >= 2 && body[0] == '%' && body[1] == '!') job.pdl = PDL_POSTSCRIPT;
        else if (body < end && body[0] == 0x1B) job.pdl = PDL_PCL5;
        else if ((size_t)(end - body) >= 5 && memcmp(body, "%PDF-", 5) == 0) job.pdl = PDL_PDF;
    }
    if (job.pdl == PDL_POSTSCRIPT) parse_postscript(body, end, &job);
    else if (job.pdl == PDL_PCL5) parse_pcl(body, end, &job);
    else if (job.pdl == PDL_PDF) parse_pdf(body, end, path, &job);
    else { free(data); free(path); return 3; }
    free(data);
    free(path);

    *bwPages = job.bw_pages;
    *colorPages = job.color_pages;
    *copies = job.copies;
    *duplex = job.duplex;
    *integerPdlType = job.pdl;
    *pdlSpecificExtraData = 0;
    *jobTypeDetected = 1;
    *nupCount = job.nup;
    size_t i = 0;
    for (; job.media[i] && i < MEDIA_CAPACITY - 1; i++) mediaSize[i] = (uint16_t)(unsigned char)job.media[i];
    mediaSize[i] = 0;
    return 0;
}
