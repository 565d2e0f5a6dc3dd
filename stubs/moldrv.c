/*
 * moldrv.c: a stand-in for the module driver library (libmoldrv) and for the USB modules behind it.
 * It is not the driver: it keeps the modules of a pretend bus in memory so that the library runs on
 * a machine without the hardware.
 *
 * The bus comes from MOLDRV_MODULES, space-separated ID:SN pairs, e.g.
 * "0x3100:101 0x3100:102 0x4000:401 0x3700:372 0x3600:601"; unset means an empty bus.
 * Each module keeps every value written to it by name, and each write prints
 * "moldrv: SN NAME VALUE" on stderr. Events with no value store the bus's running write count.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SYN101 0x3100
#define WM401 0x4000
#define DSM372 0x3700
#define FHM601 0x3600
#define MAX_MODULES 127
#define MAX_VALUES 64

/* Laid out as the library's USB.USB_Group; +864/+868 hold the library's own text. */
struct usb_group {
	uint32_t device_count;
	struct { uint32_t sn; } mod[MAX_MODULES];
	char library_text[1124 - 4 - 4 * MAX_MODULES];
};

/* The parts of the module structs that the library reads, laid out as in its Types.cs. */
struct dsm2_clr {
	uint32_t with_marker;
	uint32_t with_level_control;
};
struct wm_clr {
	uint32_t f_A, f_B;
	uint16_t clock;
	unsigned char library_fields[14]; /* Module1 uses +12..+23 */
	unsigned char tc[256];
};

struct module {
	union { struct dsm2_clr dsm; struct wm_clr wm; } clr; /* a module's handle points here */
	uint32_t id, sn;
	int count;
	struct { char name[32]; uint32_t value; } values[MAX_VALUES];
};

static struct module bus[MAX_MODULES];
static int bus_size = -1;
static uint32_t bus_writes;

static void read_bus(void)
{
	const char *text = getenv("MOLDRV_MODULES");
	char *end;
	bus_size = 0;
	while (text && *text && bus_size < MAX_MODULES) {
		uint32_t id = (uint32_t)strtoul(text, &end, 0);
		if (end == text) { text++; continue; }
		if (*end != ':') { text = end; continue; }
		text = end + 1;
		uint32_t sn = (uint32_t)strtoul(text, &end, 0);
		if (end == text) continue;
		text = end;
		bus[bus_size].id = id;
		bus[bus_size].sn = sn;
		bus_size++;
	}
}

static struct module *find(uint32_t id, uint32_t sn)
{
	if (bus_size < 0) read_bus();
	for (int i = 0; i < bus_size; i++)
		if (bus[i].sn == sn && (id == 0 || bus[i].id == id)) return &bus[i];
	return NULL;
}

static void fill_group(struct usb_group *g, uint32_t id)
{
	if (bus_size < 0) read_bus();
	g->device_count = 0;
	for (int i = 0; i < bus_size; i++)
		if (bus[i].id == id) g->mod[g->device_count++].sn = bus[i].sn;
}

/* The value stored under name; a write (create) makes room for a name not seen before. */
static uint32_t *slot(struct module *m, const char *name, int create)
{
	for (int i = 0; i < m->count; i++)
		if (strcmp(m->values[i].name, name) == 0) return &m->values[i].value;
	if (!create || m->count == MAX_VALUES) return NULL;
	snprintf(m->values[m->count].name, sizeof m->values[0].name, "%s", name);
	m->values[m->count].value = 0;
	return &m->values[m->count++].value;
}

static void put(void *handle, const char *name, uint32_t value)
{
	struct module *m = handle;
	uint32_t *v = slot(m, name, 1);
	bus_writes++;
	if (v) *v = value;
	fprintf(stderr, "moldrv: %u %s %u\n", m->sn, name, value);
}

static uint32_t get(void *handle, const char *name)
{
	uint32_t *v = slot(handle, name, 0);
	return v ? *v : 0;
}

static void event(void *handle, const char *name)
{
	put(handle, name, bus_writes + 1);
}

static void put_indexed(void *handle, const char *name, uint8_t index, uint32_t value)
{
	char indexed[32];
	snprintf(indexed, sizeof indexed, "%s[%u]", name, index);
	put(handle, indexed, value);
}

/* Reads the module's ini file (key=value lines) into the fields the library reads. */
static void load_ini(struct module *m, const char *ini)
{
	char line[256], key[64];
	unsigned long value;
	FILE *f = ini ? fopen(ini, "r") : NULL;
	memset(&m->clr, 0, sizeof m->clr);
	if (!f) return;
	while (fgets(line, sizeof line, f)) {
		if (sscanf(line, " %63[^= \t] = %lu", key, &value) != 2) continue;
		if (m->id == DSM372 && strcmp(key, "with_marker") == 0) m->clr.dsm.with_marker = (uint32_t)value;
		if (m->id == DSM372 && strcmp(key, "with_level_control") == 0) m->clr.dsm.with_level_control = (uint32_t)value;
		if (m->id == WM401 && strcmp(key, "clock") == 0) m->clr.wm.clock = (uint16_t)value;
	}
	fclose(f);
}

static void *open_module(uint32_t id, uint32_t sn, const char *ini)
{
	struct module *m = find(id, sn);
	if (!m) return NULL;
	load_ini(m, ini);
	return &m->clr;
}

uint32_t moldrv_peek(uint32_t sn, const char *name)
{
	struct module *m = find(0, sn);
	return m ? get(m, name) : 0;
}

/* The groups */
void usb_open_group_SYN(struct usb_group *g) { fill_group(g, SYN101); }
void usb_close_group_SYN(struct usb_group *g) { g->device_count = 0; }
void usb_open_group_WM(struct usb_group *g) { fill_group(g, WM401); }
void usb_close_group_WM(struct usb_group *g) { g->device_count = 0; }
void *usb_open_FHM(struct usb_group *g, uint32_t sn, const char *ini)
{
	fill_group(g, FHM601);
	return open_module(FHM601, sn, ini);
}
void usb_close_FHM(struct usb_group *g) { g->device_count = 0; }

#define SET(fn, type, name) void fn(void *m, type v) { put(m, name, (uint32_t)v); }
#define GET(fn, type, name) type fn(void *m) { return (type)get(m, name); }
#define EVENT(fn, name) void fn(void *m) { event(m, name); }
#define SET_INDEXED(fn, name) void fn(void *m, uint8_t i, int v) { put_indexed(m, name, i, (uint32_t)v); }

/* SYN101 */
void *syn100_open(uint32_t sn, const char *ini) { return open_module(SYN101, sn, ini); }
SET(syn100_set_reset, int, "reset")
SET(syn100_Reg_WR, int, "Reg_WR")
SET(syn100_AB_sel, int, "AB_sel")
SET(syn100_Freq_Code_A, uint32_t, "Freq_Code_A")
SET(syn100_Freq_Code_B, uint32_t, "Freq_Code_B")
SET(syn100_Phase_Code_A, uint32_t, "Phase_Code_A")
SET(syn100_Phase_Code_B, uint32_t, "Phase_Code_B")

/* WM401 */
void *wm_open(uint32_t sn, const char *ini) { return open_module(WM401, sn, ini); }
SET(wm_dac_reset, int, "dac_reset")
SET(wm_index_reset, int, "index_reset")
SET(wm_rz, int, "rz")
SET(wm_sel, uint8_t, "sel")
SET(wm_tsel0, uint8_t, "tsel0")
SET(wm_tsel1, uint8_t, "tsel1")
SET(wm_tsel2, uint8_t, "tsel2")
SET(wm_tsel3, uint8_t, "tsel3")
SET(wm_tsel0_phase, uint8_t, "tsel0_phase")
SET(wm_tsel2_phase, uint8_t, "tsel2_phase")
GET(wm_tsel0_r, uint8_t, "tsel0")
GET(wm_tsel2_r, uint8_t, "tsel2")
GET(wm_tsel0_phase_r, uint8_t, "tsel0_phase")
GET(wm_tsel2_phase_r, uint8_t, "tsel2_phase")
EVENT(wm_reset_pll, "reset_pll")
EVENT(wm_reset_pulsemaker, "reset_pulsemaker")
EVENT(wm_reset_counter, "reset_counter")
EVENT(wm_set_counter, "set_counter")
EVENT(wm_reset_pulsemaker40M, "reset_pulsemaker40M")
EVENT(wm_ddr_reset, "ddr_reset")
SET_INDEXED(wm_tc_cfg, "tc_cfg")

/* FHM601 */
SET(fhm_tc_cfg, int, "tc_cfg")
SET(dds_gain_i, uint8_t, "gain_i")
SET(dds_gain_q, uint8_t, "gain_q")
SET_INDEXED(dds_qmode, "qmode")
SET_INDEXED(dds_pd, "pd")
SET(dds_rstb, int, "rstb")

/* The chirp module */
void *dsm_open(uint32_t sn, const char *ini) { return open_module(DSM372, sn, ini); }
SET(dsm_ctrl, int, "ctrl")
SET(dsm_arm, int, "arm")
SET(dsm_by_trig, int, "by_trig")
SET(dsm_triangle_chirp, int, "triangle_chirp")
SET(dsm_level_control_chirp, int, "level_control_chirp")
SET(dsm_level_control_upward, int, "level_control_upward")
SET(dsm_level_control_downward, int, "level_control_downward")
SET(dsm_ddsrst, int, "ddsrst")
SET(dsm_enable_marker, int, "marker_enable")
GET(dsm_is_marker_enable, int, "marker_enable")
SET(dsm_positive_marker, int, "positive_marker")
GET(dsm_is_positive_marker, int, "positive_marker")
#define SET_GET(name) SET(dsm_set_##name, uint32_t, #name) GET(dsm_get_##name, uint32_t, #name)
SET_GET(chirp1)
SET_GET(chirp2)
SET_GET(chirp3)
SET_GET(reset_t1)
SET_GET(reset_t2)
SET_GET(reset_t3)
SET_GET(marker_start)
SET_GET(marker_width)
SET_GET(datalength)

/* The module's text command parser: "!name value" stores value under name. */
void dsm_parser(void *m, const char *command)
{
	char name[32];
	unsigned long value;
	if (sscanf(command, " !%31s %lu", name, &value) == 2) put(m, name, (uint32_t)value);
}
