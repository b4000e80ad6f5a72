/*
 * A stand-in for Windows' user32.dll, built as libuser32.so, for machines that have no Windows
 * windows. It holds only what Win32.cs declares. The windows are those that the Explorer stand-in
 * records as files in the folder $USER32_WINDOWS, each named by its handle and holding its
 * parent's handle (0 for a top-level window), its class and its title on the first three lines;
 * a list (SysListView32) goes on with its column headers and then its rows, cells split by tabs.
 */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LVM_SETCOLUMNWIDTH 4126
#define LVSCW_AUTOSIZE -1

static FILE *open_window(intptr_t hwnd, const char *suffix, const char *mode)
{
    char path[4096];
    snprintf(path, sizeof path, "%s/%ld%s", getenv("USER32_WINDOWS"), (long)hwnd, suffix);
    return fopen(path, mode);
}

/* Reads one line without its newline; false at the end of the file. */
static int read_line(FILE *f, char *line, int size)
{
    if (!fgets(line, size, f)) { return 0; }
    line[strcspn(line, "\n")] = 0;
    return 1;
}

/* Opens a window's file and reads its parent, class and title; NULL where there is no such window. */
static FILE *read_window(intptr_t hwnd, long *parent, char *cls, char *title)
{
    char line[1024];
    FILE *f = open_window(hwnd, "", "r");
    if (f && !(read_line(f, line, sizeof line) && read_line(f, cls, 1024) && read_line(f, title, 1024))) {
        fclose(f);
        return NULL;
    }
    if (f) { *parent = atol(line); }
    return f;
}

/* The lowest handle above after whose window has this parent, class and title; a null one matches any. */
static intptr_t find(intptr_t parent, intptr_t after, const char *className, const char *windowName)
{
    DIR *dir = opendir(getenv("USER32_WINDOWS"));
    struct dirent *entry;
    intptr_t found = 0;
    while (dir && (entry = readdir(dir))) {
        char *end, cls[1024], title[1024];
        long hwnd = strtol(entry->d_name, &end, 10), p;
        FILE *f;
        if (*end || hwnd <= after || (found && hwnd >= found)) { continue; }
        if (!(f = read_window(hwnd, &p, cls, title))) { continue; }
        fclose(f);
        if (p == parent && (!className || !strcmp(className, cls)) && (!windowName || !strcmp(windowName, title))) {
            found = hwnd;
        }
    }
    if (dir) { closedir(dir); }
    return found;
}

intptr_t FindWindow(const char *className, const char *windowName)
{
    return find(0, 0, className, windowName);
}

intptr_t FindWindowEx(intptr_t parent, intptr_t childAfter, const char *className, const char *windowName)
{
    return find(parent, childAfter, className, windowName);
}

/*
 * Handles LVM_SETCOLUMNWIDTH with LVSCW_AUTOSIZE alone: the column becomes as wide, in characters,
 * as its widest item, and the width is added to the file "<handle>.widths" as "column width".
 * Returns 1 then, and 0 for any other message, a window that is no list or a column it lacks.
 */
int SendMessage(intptr_t hWnd, unsigned msg, int wParam, int lParam)
{
    char line[4096], cls[1024], title[1024];
    long parent;
    int columns = 1, width = 0;
    FILE *f;
    if (msg != LVM_SETCOLUMNWIDTH || lParam != LVSCW_AUTOSIZE || wParam < 0) { return 0; }
    if (!(f = read_window(hWnd, &parent, cls, title))) { return 0; }
    if (strcmp(cls, "SysListView32") || !read_line(f, line, sizeof line)) {
        fclose(f);
        return 0;
    }
    for (char *c = line; (c = strchr(c, '\t')); c++) { columns++; }
    while (read_line(f, line, sizeof line)) {
        char *cell = line;
        for (int i = 0; i < wParam && cell; i++) {
            cell = strchr(cell, '\t');
            if (cell) { cell++; }
        }
        int length = cell ? (int)strcspn(cell, "\t") : 0;
        if (length > width) { width = length; }
    }
    fclose(f);
    if (wParam >= columns || !(f = open_window(hWnd, ".widths", "a"))) { return 0; }
    fprintf(f, "%d %d\n", wParam, width);
    fclose(f);
    return 1;
}
