/*
 * kernel32.c: a stand-in for the two KERNEL32.DLL ini calls that fMain makes, built as a native
 * library for Mono, where Windows' own are missing (src/App.config maps the DLL to it). It does
 * the real work on a real ini file: [section] headers and key=value lines, names compared without
 * case and blanks trimmed, as Windows does.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/*
 * Where a key stands in the ini text.
 */
typedef struct
{
    const char *section_end; /* past the section's last non-blank line; NULL without the section */
    const char *line;        /* the key's line; NULL without the key */
    const char *line_end;    /* past the key's line */
    const char *value;       /* the key's value, blanks trimmed */
    size_t value_length;
} ini_place;

/*
 * Reads the whole file as a NUL-terminated string; NULL when it can't be read.
 */
static char *read_file(const char *path)
{
    FILE *file = fopen(path, "rb");
    char *text = NULL;
    long length;

    if (file == NULL)
    {
        return NULL;
    }
    if (fseek(file, 0, SEEK_END) == 0 && (length = ftell(file)) >= 0 && fseek(file, 0, SEEK_SET) == 0)
    {
        text = malloc((size_t)length + 1);
        if (text != NULL)
        {
            text[fread(text, 1, (size_t)length, file)] = '\0';
        }
    }
    fclose(file);
    return text;
}

/*
 * Moves start and end inward past blanks.
 */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
    {
        (*start)++;
    }
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
    {
        (*end)--;
    }
}

/*
 * Tells whether the text from start to end is name, ignoring case.
 */
static int same_name(const char *start, const char *end, const char *name)
{
    size_t length = (size_t)(end - start);
    return strlen(name) == length && strncasecmp(start, name, length) == 0;
}

/*
 * Finds the key in the first section of that name.
 */
static void ini_find(const char *text, const char *section, const char *key, ini_place *place)
{
    const char *p = text;
    int in_section = 0;

    memset(place, 0, sizeof *place);
    while (*p != '\0')
    {
        const char *start = p;
        const char *end = p + strcspn(p, "\r\n");
        const char *next = end;

        if (*next == '\r')
        {
            next++;
        }
        if (*next == '\n')
        {
            next++;
        }
        trim(&start, &end);
        if (start < end && *start == '[')
        {
            const char *close = memchr(start, ']', (size_t)(end - start));
            if (in_section)
            {
                return;
            }
            in_section = close != NULL && same_name(start + 1, close, section);
            if (in_section)
            {
                place->section_end = next;
            }
        }
        else if (in_section && start < end)
        {
            const char *equal = memchr(start, '=', (size_t)(end - start));
            place->section_end = next;
            if (equal != NULL)
            {
                const char *key_start = start, *key_end = equal;
                const char *value_start = equal + 1, *value_end = end;
                trim(&key_start, &key_end);
                if (same_name(key_start, key_end, key))
                {
                    trim(&value_start, &value_end);
                    place->line = p;
                    place->line_end = next;
                    place->value = value_start;
                    place->value_length = (size_t)(value_end - value_start);
                    return;
                }
            }
        }
        p = next;
    }
}

/*
 * Copies the key's value, or the default when the file, the section or the key is missing, into
 * buffer, cut to size - 1 characters; returns the number of characters copied.
 */
unsigned int GetPrivateProfileString(const char *app_name, const char *key_name, const char *default_value,
    char *buffer, unsigned int size, const char *file_name)
{
    char *text;
    const char *source = default_value != NULL ? default_value : "";
    size_t length = strlen(source);
    ini_place place;

    if (size == 0)
    {
        return 0;
    }
    text = read_file(file_name);
    if (text != NULL)
    {
        ini_find(text, app_name, key_name, &place);
        if (place.line != NULL)
        {
            source = place.value;
            length = place.value_length;
        }
    }
    if (length > size - 1)
    {
        length = size - 1;
    }
    memcpy(buffer, source, length);
    buffer[length] = '\0';
    free(text);
    return (unsigned int)length;
}

/*
 * Sets the key to the string, creating the file, the section or the key, or replacing the key's
 * value; returns nonzero on success.
 */
unsigned int WritePrivateProfileString(const char *app_name, const char *key_name, const char *string,
    const char *file_name)
{
    char *text = read_file(file_name);
    const char *old = text != NULL ? text : "";
    const char *cut, *rest;
    const char *line_break = "";
    FILE *file;
    int written;
    ini_place place;

    ini_find(old, app_name, key_name, &place);
    if (place.line != NULL)
    {
        cut = place.line;
        rest = place.line_end;
    }
    else
    {
        cut = rest = place.section_end != NULL ? place.section_end : old + strlen(old);
    }
    if (cut > old && cut[-1] != '\n')
    {
        line_break = "\r\n";
    }
    file = fopen(file_name, "wb");
    if (file == NULL)
    {
        free(text);
        return 0;
    }
    written = fprintf(file, "%.*s%s", (int)(cut - old), old, line_break) >= 0;
    if (place.section_end == NULL)
    {
        written = written && fprintf(file, "[%s]\r\n", app_name) >= 0;
    }
    written = written && fprintf(file, "%s=%s\r\n%s", key_name, string, rest) >= 0;
    written = fclose(file) == 0 && written;
    free(text);
    return written ? 1 : 0;
}
