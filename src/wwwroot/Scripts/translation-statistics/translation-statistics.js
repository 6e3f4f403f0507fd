const element = document.getElementById('translation-statistics');
const band = percentage => percentage === 100 ? 'success' : percentage >= 50 ? 'warning' : 'danger';

Vue.createApp({
    data() {
        const stats = JSON.parse(element.dataset.stats);
        return { stats, selectedCulture: stats.byCulture[0]?.culture };
    },
    computed: {
        selectedCultureCategories() {
            return this.stats.byCulture.find(culture => culture.culture === this.selectedCulture)?.categories ?? [];
        },
    },
    methods: {
        getProgressClass: percentage => 'bg-' + band(percentage),
        getBadgeClass: percentage => 'text-bg-' + band(percentage),
        getEditorUrl: culture => element.dataset.editorBaseUrl + '?culture=' + encodeURIComponent(culture),
    },
}).mount(element);
